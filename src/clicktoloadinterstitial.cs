/*
 * On click, calls showInterstitial on the AdmobVNTIS_Interstitial component that Start finds on
 * the object named AdmobVNTISInterstitialObject.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		interstitial = (AdmobVNTIS_Interstitial ) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}
	
	private AdmobVNTIS_Interstitial  interstitial; 
	void OnMouseDown(){
		interstitial.showInterstitial();
	}
}
