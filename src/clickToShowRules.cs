using UnityEngine;

public class clickToShowRules : MonoBehaviour {

	// Use this for initialization
	void Start () {
		x = (AdmobVNTIS ) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	private AdmobVNTIS  x; 
	void OnMouseDown () {
		
		// The count 2 matches the two rules in the array.
		x.setRules( new AdmobVNTIS.Rules[] {AdmobVNTIS.Rules.ALIGN_PARENT_LEFT , AdmobVNTIS.Rules.CENTER_VERTICAL } , 2 );
		

	}
}
