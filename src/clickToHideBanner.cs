using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start throws unless the scene has AdmobVNTISObject with AdmobVNTIS.
		x = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS"); 
	}
	
	private AdmobVNTIS  x;
	void OnMouseDown(){
		x.hideBanner();
	}
}
