// Stand-in for the AdmobVNTIS ad plug-in's two components. No network: each keeps what it was
// asked (banner shown or hidden, margins, rules, interstitials shown) for the host to read.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool bannerShown;
	public float marginX, marginY;
	public Rules[] rules = new Rules[0];

	public void showBanner()
	{
		bannerShown = true;
	}

	public void hideBanner()
	{
		bannerShown = false;
	}

	public void setMargins(float x, float y)
	{
		marginX = x;
		marginY = y;
	}

	/// <summary>Takes the first count rules of the array.</summary>
	public void setRules(Rules[] newRules, int count)
	{
		rules = new Rules[count];
		System.Array.Copy(newRules, rules, count);
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public int shown;

	public void showInterstitial()
	{
		shown++;
	}
}
