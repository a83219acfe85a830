using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start throws unless the scene has AdmobVNTISInterstitialObject with this component.
		x = (AdmobVNTIS_Interstitial ) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}
	
	private AdmobVNTIS_Interstitial  x; 
	void OnMouseDown(){
		x.showInterstitial();
	}
}
