/*
 * Checks the save written by a first start on an empty save folder: coins, kunai, health, items
 * and settings at their starting values, entry 1 unlocked and entries 2 to 35 locked.
 */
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
		Assert.Equal(1, Pref("dailyReward"));
		Assert.Equal("Unlocked", PlayerPrefs.GetString("1"));
		for (int id = 2; id <= 35; id++) Assert.Equal("Lock", PlayerPrefs.GetString(id.ToString()));
	}
}
