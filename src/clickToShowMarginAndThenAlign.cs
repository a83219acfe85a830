/*
 * On click, sets margins 0.1 and 0 on the AdmobVNTIS component, then applies the single rule
 * ALIGN_PARENT_BOTTOM. The count argument 1 matches the array length.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	private AdmobVNTIS  admob; 
	void OnMouseDown () {
	
		admob.setMargins(0.1f,0f);
		admob.setRules( new AdmobVNTIS.Rules[] {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM } ,1);

	}
}
