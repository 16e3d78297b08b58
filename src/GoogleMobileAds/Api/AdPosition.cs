/*
 * Lists the six screen anchors for a Google Mobile Ads ad, numbered 0 to 5.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1,
		TopLeft = 2,
		TopRight = 3,
		BottomLeft = 4,
		BottomRight = 5
	}
}
