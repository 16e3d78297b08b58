/*
 * Declares a single native ad kind, custom template, as 0.
 */
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate = 0
	}
}
