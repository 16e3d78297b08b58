/*
 * Outcomes a custom in-app purchase can be recorded with, from failure to invalid product.
 */
namespace GoogleMobileAds.Api
{
	public enum PurchaseResolutionType
	{
		Failure = 0,
		Success = 1,
		Cancelled = 2,
		InvalidProduct = 3
	}
}
