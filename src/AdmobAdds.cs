using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobAdds : MonoBehaviour {

	public bool MainMenu_Banner, GameOver_Interstitial;

	public string BannerID, InterstitialID;
	
	/// <summary>
	/// Static so the static methods can reach them. Each instance's Start destroys and replaces them.
	/// </summary>
	static BannerView bannerView;
	
	static InterstitialAd interstitial;
	
	void _LoadBanner() {
		
		if (bannerView != null) {
			bannerView.Destroy ();
		}
		bannerView = new BannerView (BannerID, AdSize.SmartBanner, AdPosition.Top);

		AdRequest ad = new AdRequest.Builder ().Build ();
		
		bannerView.LoadAd(ad);
	}
	void _LoadInterstitial() {
		
		if (interstitial != null) {
			interstitial.Destroy ();
		}
		interstitial = new InterstitialAd (InterstitialID);
		
		AdRequest ad = new AdRequest.Builder ().Build ();
		
		interstitial.LoadAd (ad);
	}
	
	void Start() {
		
		_LoadBanner ();
		_LoadInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {

			// Show is called on every frame while the flag is set.
			if (MainMenu_Banner) {
				Load_Banner ();
			} 
		 

		// Fires only once an interstitial has loaded. Load_Interstitial then requests another and
		// shows; the flag is cleared so that it shows once.
		if (GameOver_Interstitial && interstitial.IsLoaded()) {
			GameOver_Interstitial = false;
			Load_Interstitial();
		} 
	}
	
	/// <summary>
	/// Start must have run first, or interstitial is null.
	/// </summary>
	public static void Load_Interstitial() {
		AdRequest ad = new AdRequest.Builder ().Build ();
		
		interstitial.LoadAd (ad);
		
		interstitial.Show ();
	}
	public static void Load_Banner() {
		bannerView.Show ();
	}
	public static void Hide_Banner() {
		bannerView.Hide ();
	}
	public static void Hide_Interstitial() {
		interstitial.Destroy ();
	}
	
	
	
}
