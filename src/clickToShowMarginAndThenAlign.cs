using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	// Use this for initialization
	void Start () {
		x = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	private AdmobVNTIS  x; 
	void OnMouseDown () {
	
		// Margins go first, then one rule. The count 1 matches the array length.
		x.setMargins(0.1f,0f);
		x.setRules( new AdmobVNTIS.Rules[] {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM } ,1);

	}
}
