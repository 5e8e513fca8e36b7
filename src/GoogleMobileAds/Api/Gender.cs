/*
 * Enumerates gender values, with Unknown as the zero default.
 */
namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown,
		Male,
		Female
	}
}
