// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): the event argument type named by
// GoogleMobileAds.Common.IAdLoaderClient. No member of it is used.
using System;

namespace GoogleMobileAds.Api
{
	public class CustomNativeEventArgs : EventArgs
	{
	}
}
