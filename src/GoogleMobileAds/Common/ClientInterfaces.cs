/*
 * Platform client contracts used by the ads API: an ad loader that raises load and custom template
 * events, a banner client, and a custom native template client.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IAdLoaderClient
	{
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		void LoadAd(AdRequest request);
	}

	internal interface IBannerClient
	{
		/// <summary>
		/// Banner events report load success or failure, opening, closing and leaving the app.
		/// </summary>
		event EventHandler<EventArgs> OnAdLoaded;

		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<EventArgs> OnAdOpening;

		event EventHandler<EventArgs> OnAdClosed;

		event EventHandler<EventArgs> OnAdLeavingApplication;

		/// <summary>
		/// Takes the ad unit id, size and screen position for the banner view that the later load,
		/// show, hide and destroy calls act on.
		/// </summary>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		void LoadAd(AdRequest request);

		void ShowBannerView();

		void HideBannerView();

		void DestroyBannerView();
	}

	internal interface ICustomNativeTemplateClient
	{
		string GetTemplateId();

		/// <summary>
		/// Template assets are looked up by string key, as raw image bytes or as text.
		/// GetAvailableAssetNames lists the keys the template holds.
		/// </summary>
		byte[] GetImageByteArray(string key);

		List<string> GetAvailableAssetNames();

		string GetText(string key);

		void PerformClick(string assetName);

		void RecordImpression();
	}
}
