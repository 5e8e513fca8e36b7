/*
 * Defines a native express ad client that mirrors the banner contract. It creates a view for a
 * unit id and size, loads, shows, hides and destroys it, and raises lifecycle events.
 */
using System;

namespace GoogleMobileAds.Common
{
	public interface INativeExpressAdClient
	{
		event EventHandler<EventArgs> OnAdLoaded;

		event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<EventArgs> OnAdOpening;

		event EventHandler<EventArgs> OnAdClosed;

		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);

		/// <summary>
		/// An alternative to the anchored overload that places the view at explicit x and y
		/// coordinates.
		/// </summary>
		void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

		void LoadAd(GoogleMobileAds.Api.AdRequest request);

		void ShowNativeExpressAdView();

		void HideNativeExpressAdView();

		void DestroyNativeExpressAdView();
	}
}
