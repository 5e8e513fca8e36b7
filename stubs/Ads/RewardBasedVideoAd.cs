// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): the rewarded video, one for the whole app
// (Instance). LoadAd loads a blank video at once; Show, when loaded, uses it up and in the next frame, as the blank
// video has been watched, raises OnAdStarted, OnAdRewarded (with a blank Reward) and OnAdClosed. No network.
using System;

namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd
	{
		private static RewardBasedVideoAd instance = new RewardBasedVideoAd();

		private bool loaded;

		private RewardBasedVideoAd()
		{
		}

		public static RewardBasedVideoAd Instance
		{
			get { return instance; }
		}

		// A new run of the app (Engine.Reset) has a new video with no handlers.
		internal static void Reset()
		{
			instance = new RewardBasedVideoAd();
		}

		public event EventHandler<EventArgs> OnAdStarted;

		public event EventHandler<Reward> OnAdRewarded;

		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			loaded = false;
			UnityEngine.Engine.Post(() =>
			{
				OnAdStarted?.Invoke(this, EventArgs.Empty);
				OnAdRewarded?.Invoke(this, new Reward { Type = string.Empty, Amount = 0 });
				OnAdClosed?.Invoke(this, EventArgs.Empty);
			});
		}
	}
}
