// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): a full-screen ad. LoadAd loads a blank ad at
// once; Show, when loaded, uses the ad up, and the blank ad is closed in the next frame (OnAdClosed), as a player
// closes a real one after it was shown.
// No network.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		private bool loaded;
		private bool destroyed;

		public InterstitialAd(string adUnitId)
		{
		}

		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request)
		{
			if (!destroyed)
			{
				loaded = true;
			}
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded || destroyed)
			{
				return;
			}
			loaded = false;
			UnityEngine.Engine.Post(() => OnAdClosed?.Invoke(this, EventArgs.Empty));
		}

		public void Destroy()
		{
			destroyed = true;
			loaded = false;
		}
	}
}
