// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): the banner size the game asks for.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		private AdSize()
		{
		}

		public static readonly AdSize Banner = new AdSize();
	}
}
