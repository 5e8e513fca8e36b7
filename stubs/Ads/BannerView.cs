// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): a banner. LoadAd loads a blank ad at once
// (OnAdLoaded) and, as a plug-in banner does, puts it on screen; Show and Hide set IsVisible; Destroy removes it.
// Nothing is drawn or printed and there is no network.
// The position is typed System.Enum because GoogleMobileAds.Api.AdPosition lives in the game's own assembly
// (src/GoogleMobileAds/Api), which references this one.
using System;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		private bool destroyed;

		public BannerView(string adUnitId, AdSize adSize, Enum position)
		{
		}

		public event EventHandler<EventArgs> OnAdLoaded;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// Whether the banner is on screen (not part of the plug-in's API; the stand-in's own record).
		public bool IsVisible { get; private set; }

		public void LoadAd(AdRequest request)
		{
			if (destroyed)
			{
				return;
			}
			IsVisible = true;
			if (OnAdLoaded != null)
			{
				OnAdLoaded(this, EventArgs.Empty);
			}
		}

		public void Show()
		{
			if (!destroyed)
			{
				IsVisible = true;
			}
		}

		public void Hide()
		{
			IsVisible = false;
		}

		public void Destroy()
		{
			destroyed = true;
			IsVisible = false;
		}
	}
}
