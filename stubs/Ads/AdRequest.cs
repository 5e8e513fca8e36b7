// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): an ad request. It carries nothing; there is
// no network behind the stand-in ads.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		private AdRequest()
		{
		}

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
