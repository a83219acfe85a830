/*
 * On click, shows the AdmobVNTIS banner and displays 30 percent of the screen width and height.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	private AdmobVNTIS  admob; 
	void OnMouseDown(){
		admob.showBanner();
		// On a 1280 by 720 screen the text reads 384 216.
		guiText.text = 0.3 * Screen.width + " " + 0.3 * Screen.height; 
	}
}
