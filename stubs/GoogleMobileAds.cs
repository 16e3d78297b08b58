/*
 * Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), an ad service that can't be had
 * here. Banners and interstitials print what they do; an interstitial shows once for each load, and
 * the player closes it at once.
 */
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => Console.WriteLine("AdMob banner " + adUnitId + " loads");

		public void Show() => Console.WriteLine("AdMob banner " + adUnitId + " shows at " + position);

		public void Hide() => Console.WriteLine("AdMob banner " + adUnitId + " hides");
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine("AdMob interstitial " + adUnitId + " loads");
		}

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("AdMob interstitial " + adUnitId + " shows");
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
