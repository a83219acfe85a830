/*
 * On click, applies two layout rules, ALIGN_PARENT_LEFT and CENTER_VERTICAL, to the AdmobVNTIS
 * component. The count of 2 matches the array length.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {

	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	private AdmobVNTIS  admob; 
	void OnMouseDown () {
		
		admob.setRules( new AdmobVNTIS.Rules[] {AdmobVNTIS.Rules.ALIGN_PARENT_LEFT , AdmobVNTIS.Rules.CENTER_VERTICAL } , 2 );
		

	}
}
