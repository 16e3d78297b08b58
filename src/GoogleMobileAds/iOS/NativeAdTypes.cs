/*
 * A plain struct of three booleans, one for each native ad kind.
 */
namespace GoogleMobileAds.iOS
{
	public struct NativeAdTypes
	{
		public bool CustomTemplateAd;
		public bool AppInstallAd;
		public bool ContentAd;
	}
}
