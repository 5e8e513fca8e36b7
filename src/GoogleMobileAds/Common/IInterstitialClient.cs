/*
 * Defines an interstitial client that creates an ad for a unit id, loads it and shows it. IsLoaded
 * lets callers check readiness before ShowInterstitial, and lifecycle outcomes arrive as events.
 */
using System;

namespace GoogleMobileAds.Common
{
	public interface IInterstitialClient
	{
		event EventHandler<EventArgs> OnAdLoaded;

		event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<EventArgs> OnAdOpening;

		event EventHandler<EventArgs> OnAdClosed;

		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateInterstitialAd(string adUnitId);

		void LoadAd(GoogleMobileAds.Api.AdRequest request);

		bool IsLoaded();

		void ShowInterstitial();

		void DestroyInterstitial();
	}
}
