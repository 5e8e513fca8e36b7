using System;
using UnityEngine;
using Xunit;
using static Harness;

public class DataScriptTests
{
	[Fact]
	public void FirstStartFillsTheSave()
	{
		Start();
		Assert.Equal(5000, Pref("coin"));
		Assert.Equal(10, Pref("kunai"));
		Assert.Equal(3, Pref("health"));
		Assert.Equal(1, Pref("itemHealth"));
		Assert.Equal(1, Pref("itemMana"));
		Assert.Equal(1, Pref("soundOn"));
		Assert.Equal(1, Pref("musicOn"));
		Assert.Equal("Unlocked", PlayerPrefs.GetString("1"));
		for (int id = 2; id <= 35; id++) Assert.Equal("Lock", PlayerPrefs.GetString(id.ToString()));
		Assert.True(DataScript.Instance.CanGetReward());
	}

	[Fact]
	public void DailyRewardCoinsFollowTheDayAndWrapAfterSeven()
	{
		Start();
		int[] coins = { 100, 300, 500, 1000, 1500, 2000, 3000 };
		for (int day = 1; day <= 7; day++) Assert.Equal(coins[day - 1], DataScript.Instance.GetDailyRewardCoin(day));
		PlayerPrefs.SetInt("currentDayReward", 7);
		DataScript.Instance.GetDailyReward();
		Assert.Equal(1, DataScript.Instance.GetCurrentDayReward());
		Assert.False(DataScript.Instance.CanGetReward());
	}

	[Fact]
	public void RewardIsOfferedOnlyOnALaterCalendarDay()
	{
		Start();
		DateTime now = DateTime.Now;
		DataScript.Instance.SetTime(now.Day, now.Month, now.Year);
		Assert.False(DataScript.Instance.CheckDailyReward());
		DataScript.Instance.SetTime(now.Day, now.Month, now.Year + 1);
		Assert.False(DataScript.Instance.CheckDailyReward());
		DateTime yesterday = now.AddDays(-1);
		DataScript.Instance.SetTime(yesterday.Day, yesterday.Month, yesterday.Year);
		Assert.True(DataScript.Instance.CheckDailyReward());
	}

	[Fact]
	public void UnlockTakesThePriceOrRefuses()
	{
		Start();
		Assert.Equal(1500, DataScript.Instance.GetCoinToUnlock(2));
		Assert.True(DataScript.Instance.Unlock(2));
		Assert.Equal(3500, Pref("coin"));
		Assert.True(DataScript.Instance.IsUnlocked(2));
		Assert.False(DataScript.Instance.Unlock(23));
		Assert.False(DataScript.Instance.IsUnlocked(23));
		Assert.Equal(3500, Pref("coin"));
	}

	[Fact]
	public void ItemsStopAtFive()
	{
		Start();
		for (int i = 0; i < 6; i++) DataScript.Instance.BuyItemHealth();
		Assert.Equal(5, DataScript.Instance.GetNumItemHealth());
		Assert.Equal(5000 - 4 * 100, Pref("coin"));
	}

	[Fact]
	public void LifePriceClimbsWithHealthAndEndsAtSix()
	{
		Start();
		int[] prices = { 1500, 3000, 7000, -1 };
		for (int health = 3; health <= 6; health++)
		{
			PlayerPrefs.SetInt("health", health);
			Assert.Equal(prices[health - 3], DataScript.Instance.GetLifePrice());
		}
	}
}
