/*
 * Defines a platform banner client. It creates the view either at an AdPosition anchor or at x and
 * y coordinates, then loads, shows, hides and destroys it. Load, failure, open, close and
 * leave-application outcomes are reported through events.
 */
using System;

namespace GoogleMobileAds.Common
{
	public interface IBannerClient
	{
		event EventHandler<EventArgs> OnAdLoaded;

		event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<EventArgs> OnAdOpening;

		event EventHandler<EventArgs> OnAdClosed;

		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);

		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

		void LoadAd(GoogleMobileAds.Api.AdRequest request);

		void ShowBannerView();

		void HideBannerView();

		void DestroyBannerView();
	}
}
