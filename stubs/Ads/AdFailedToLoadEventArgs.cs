// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): the argument of OnAdFailedToLoad. The stand-in
// ads always load, so nothing here raises it.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}
}
