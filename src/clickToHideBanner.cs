/*
 * Hides the AdmobVNTIS banner when this object is clicked, using the component found once in
 * Start.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS"); 
	}
	
	private AdmobVNTIS  admob;
	void OnMouseDown(){
		admob.hideBanner();
	}
}
