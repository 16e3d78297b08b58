/*
 * Lists gender values for ads, with Unknown as the zero value.
 */
namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown = 0,
		Male = 1,
		Female = 2
	}
}
