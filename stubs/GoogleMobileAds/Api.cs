// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api). No network and no ads: each
// view keeps what it was asked, where the host or a test can read it.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		public static readonly List<BannerView> Made = new List<BannerView>();
		public readonly string adUnitId;
		public int loads;
		public bool shown;
		public bool destroyed;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Made.Add(this);
		}

		public void LoadAd(AdRequest request)
		{
			loads++;
		}

		public void Show()
		{
			shown = true;
		}

		public void Hide()
		{
			shown = false;
		}

		public void Destroy()
		{
			shown = false;
			destroyed = true;
		}
	}

	public class InterstitialAd
	{
		public static readonly List<InterstitialAd> Made = new List<InterstitialAd>();
		public readonly string adUnitId;
		public int loads;
		public int shows;
		public bool destroyed;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
			Made.Add(this);
		}

		public void LoadAd(AdRequest request)
		{
			loads++;
		}

		/// <summary>True once an ad was loaded.</summary>
		public bool IsLoaded()
		{
			return loads > 0 && !destroyed;
		}

		public void Show()
		{
			if (IsLoaded())
			{
				shows++;
			}
		}

		public void Destroy()
		{
			destroyed = true;
		}
	}
}
