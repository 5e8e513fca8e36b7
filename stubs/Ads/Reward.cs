// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): the reward a rewarded video hands to OnAdRewarded.
using System;

namespace GoogleMobileAds.Api
{
	public class Reward : EventArgs
	{
		public string Type { get; set; }

		public double Amount { get; set; }
	}
}
