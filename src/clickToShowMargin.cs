/*
 * On click, passes margins 0.3 and 0.3 to the AdmobVNTIS component that Start finds by name.
 */
using UnityEngine;


public class clickToShowMargin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	private AdmobVNTIS  admob; 
	void OnMouseDown () {
		admob.setMargins(0.3f,0.3f);
	}
}
