/*
 * Defines a client that loads ads from a request and reports either a failure or a loaded custom
 * native template ad through events.
 */
using System;

namespace GoogleMobileAds.Common
{
	public interface IAdLoaderClient
	{
		event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		void LoadAd(GoogleMobileAds.Api.AdRequest request);
	}
}
