/*
 * Drives the menu scene (scene 0) through the Harness and checks saved prefs, label text, button
 * states, shown panels and the loaded scene. Restarting with keepSave runs the menu again on the
 * same save, which is how saved settings, the daily reward and the play count are tested. The
 * store answers every InitiatePurchase with PaymentDeclined. A completed purchase is therefore
 * made only by Paid, which initialises its own Store listener and hands a PurchaseEventArgs
 * straight to the game's UnityIAP.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Harness;

public class MenuTests
{
	/// <summary>
	/// Returns the first button with that name, whether it is interactable or not; First throws if
	/// there is none.
	/// </summary>
	static Button Button(string name) => Engine.FindAll<Button>().First(b => b.name == name);

	[Fact]
	public void DailyRewardIsClaimedOncePerDay()
	{
		Start();
		Assert.True(Button("DailyReward").interactable);
		// Day 1 pays 100 (5000 to 5100) and moves the current reward day to 2.
		Do("click DailyReward");
		Assert.True(Shown("DailyRewardWindow"));
		Do("click Day1");
		Assert.Equal(5100, Pref("coin"));
		Assert.Equal(2, Pref("currentDayReward"));
		Assert.True(Shown("ComebackPanel"));
		Do("click CloseComeback");
		Assert.True(Shown("MainPanel"));

		Start(keepSave: true);
		// On the same day and the same save the button is off. The shell reports no active button
		// for Day2, and nothing is paid.
		Assert.False(Button("DailyReward").interactable);
		Assert.Contains("no active button", Output("click Day2"));
		Assert.Equal(5100, Pref("coin"));

		// A later calendar day lights it again; day 7 pays 3000 and goes back to day 1.
		DateTime yesterday = DateTime.Now.AddDays(-1);
		// SetTime stores the last claim date as day, month and year; a stored date of yesterday
		// makes the reward available again.
		DataScript.Instance.SetTime(yesterday.Day, yesterday.Month, yesterday.Year);
		PlayerPrefs.SetInt("currentDayReward", 7);
		Start(keepSave: true);
		Do("click DailyReward", "click Day7");
		Assert.Equal(8100, Pref("coin"));
		Assert.Equal(1, Pref("currentDayReward"));

		// The same day of another year is not a later day.
		DataScript.Instance.SetTime(DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year + 1);
		Start(keepSave: true);
		Assert.False(Button("DailyReward").interactable);
	}

	[Fact]
	public void BrowsingWrapsAndShowsNameOrPrice()
	{
		Start();
		// An unlocked entry shows its name; entry 2 shows its price, 1500. Going back twice from 1
		// wraps to id 69, priced 30000, and Next from 69 goes back to 1.
		Assert.Equal("Naruto", Text("UnlockText"));
		Do("click Next");
		Assert.Equal("1500", Text("UnlockText"));
		Do("click Previous", "click Previous");
		Assert.Equal(69, CharacterIconScript.instance.currentId);
		Assert.Equal("30000", Text("UnlockText"));
		Do("click Next");
		Assert.Equal(1, CharacterIconScript.instance.currentId);
	}

	[Fact]
	public void UnlockPaysOrChangesNothing()
	{
		Start();
		// Entry 2 costs 1500: coins go from 5000 to 3500, it is saved as Unlocked and the button
		// turns off. The Unlock click on entry 4 leaves it locked with 3500 coins kept.
		Do("click Next", "click Unlock");
		Assert.Equal(3500, Pref("coin"));
		Assert.Equal("Unlocked", PlayerPrefs.GetString("2"));
		Assert.False(Button("Unlock").interactable);
		Do("click Next", "click Next", "click Unlock");
		Assert.Equal("Lock", PlayerPrefs.GetString("4"));
		Assert.Equal(3500, Pref("coin"));
	}

	[Fact]
	public void PlayLoadsTheCharactersLevelOnlyWhenUnlocked()
	{
		Start();
		// Play on the locked entry 2 stays on the menu. Entry 1 loads scene 1 after 0.1 s and
		// saves currentId 1.
		Do("click Next", "click Play");
		Assert.Equal(0, Application.loadedLevel);
		Do("click Previous", "click Play", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Pref("currentId"));
	}

	[Fact]
	public void EntryFortyFiveAsksWhichSkillSet()
	{
		Start();
		// Entry 23 is unlocked straight in the save, and 22 Next clicks reach it. Its Play opens
		// the skill-set choice first.
		PlayerPrefs.SetString("23", "Unlocked");
		for (int i = 0; i < 22; i++) Do("click Next");
		Do("click Play");
		Assert.True(Shown("SelectSkillPanel"));
		Do("click CloseSelectSkill");
		Assert.False(Shown("SelectSkillPanel"));
		// ChidoriSasuke loads scene 23 and saves currentId 45. After a restart on that save, Play
		// goes straight to the choice, and RinneganSasuke loads scene 35.
		Do("click Play", "click ChidoriSasuke", "wait 0.1");
		Assert.Equal(23, Application.loadedLevel);
		Assert.Equal(45, Pref("currentId"));
		Start(keepSave: true);
		Do("click Play", "click RinneganSasuke", "wait 0.1");
		Assert.Equal(35, Application.loadedLevel);
	}

	[Fact]
	public void ShopSellsKunaiItemsAndLife()
	{
		Start();
		Do("click Shop");
		Assert.Equal("OpenShop", Find<MenuScreenScript>().menuCanvasAnimator.CurrentState);
		Assert.Equal("10", Text("Kunai"));
		// A kunai pack costs 100 for 10 kunai (5000 to 4900).
		Do("click BuyKunai");
		Assert.Equal("20", Text("Kunai"));
		Assert.Equal(4900, Pref("coin"));
		// Mana items start at 1 and stop at 5, so only four of the five clicks are paid: 4 × 100
		// takes 4900 to 4500.
		for (int i = 0; i < 5; i++) Do("click BuyMana");
		Assert.Equal("5", Text("ManaItems"));
		Assert.Equal(4500, Pref("coin"));
		// The first life upgrade costs 1500 (4500 to 3000) and raises health to 4 of 6; the next
		// price shown is 3000.
		Do("click BuyLife");
		Assert.Equal(4, Pref("health"));
		Assert.Equal(3000, Pref("coin"));
		Assert.Equal("4/6", Text("HealthLevel"));
		Assert.Equal("3000", Text("LifePrice"));
		Do("click CloseShop");
		Assert.Equal("CloseShop", Find<MenuScreenScript>().menuCanvasAnimator.CurrentState);
	}

	[Fact]
	public void LifeUpgradeStopsAtSixAndWhenCoinsRunOut()
	{
		Start();
		// From 20000, three upgrades cost 1500, 3000 and 7000 and reach the cap of 6. The button
		// then turns off and no price is shown.
		DataScript.Instance.SetCoin(20000);
		Do("click Shop", "click BuyLife", "click BuyLife", "click BuyLife");
		Assert.Equal(6, Pref("health"));
		Assert.Equal(20000 - 1500 - 3000 - 7000, Pref("coin"));
		Assert.False(Button("BuyLife").interactable);
		Assert.Equal("", Text("LifePrice"));

		Start();
		// With 100 coins the life upgrade is refused. The first kunai pack takes all 100 and the
		// second is refused, leaving 20 kunai and 0 coins.
		DataScript.Instance.SetCoin(100);
		Do("click Shop", "click BuyLife", "click BuyKunai", "click BuyKunai");
		Assert.Equal(3, Pref("health"));
		Assert.Equal(20, Pref("kunai"));
		Assert.Equal(0, Pref("coin"));
	}

	[Fact]
	public void SettingsAreSavedAndReadBack()
	{
		Start();
		Do("click Settings");
		Assert.True(Shown("SettingWindow"));
		// Each click flips one setting from its first-start value. A restart on the same save
		// reads the values back into the toggles and into SoundManager.
		Do("click TogleSound", "click TogleMusic", "click TogleMode", "click CloseSetting");
		Assert.Equal(0, Pref("soundOn"));
		Assert.Equal(0, Pref("musicOn"));
		Assert.Equal(1, Pref("randomMode"));
		Start(keepSave: true);
		var menu = Find<MenuScreenScript>();
		Assert.False(menu.togleSound.isOn);
		Assert.False(menu.togleMusic.isOn);
		Assert.True(menu.togleMode.isOn);
		Assert.False(SoundManager.Instance.isSoundEnable);
	}

	[Fact]
	public void SoundAndMusicButtonsSwitchTheirSprite()
	{
		Start();
		// The sprite name ends in 1 when the setting is on and 0 when it is off, and each click
		// also saves the setting.
		var image = Button("SoundButton").GetComponent<Image>();
		Assert.Equal("sound1", image.sprite.name);
		Do("click SoundButton");
		Assert.Equal("sound0", image.sprite.name);
		Assert.Equal(0, Pref("soundOn"));
		Do("click MusicButton");
		Assert.Equal("music0", Button("MusicButton").GetComponent<Image>().sprite.name);
		Assert.Equal(0, Pref("musicOn"));
	}

	[Fact]
	public void RatePanelComesAfterEnoughPlaysUntilRated()
	{
		Start();
		Assert.False(Shown("RatePanel"));
		// The rate panel appears on the seventh start of one save. OpenRatePage prints the address
		// it opens and saves hasRate 1.
		for (int i = 0; i < 6; i++) Start(keepSave: true);
		Assert.True(Shown("RatePanel"));
		string printed = Output("click OpenRatePage");
		Assert.Contains("OpenURL: https://play.google.com/", printed);
		Assert.Equal(1, Pref("hasRate"));
		// Rating opens the bonus, which pays 2000 coins once.
		Do("click CloseBonusCoin");
		Assert.Equal(7000, Pref("coin"));
		Assert.False(Shown("BonusCoinPanel"));
		// With hasRate saved, the panel stays hidden on later starts.
		Start(keepSave: true);
		Assert.False(Shown("RatePanel"));
		Assert.Contains("OpenURL: https://www.facebook.com/", Output("click Like"));
	}

	[Fact]
	public void NoRateStartsTheCountAgain()
	{
		Start();
		for (int i = 0; i < 6; i++) Start(keepSave: true);
		// NoRate sets numPlay back to 0 and opens no bonus.
		Do("click NoRate");
		Assert.Equal(0, Pref("numPlay"));
		Assert.False(Shown("RatePanel"));
		Assert.False(Shown("BonusCoinPanel"));
	}

	[Fact]
	public void RewardVideoPaysTheOfferedCoins()
	{
		Start();
		Do("click RewardVideo");
		Assert.True(Shown("WatchVideoPanel"));
		// The offer is drawn between 40 and 99 and named in the text. Yes pays it after a frame
		// step; on a fresh save, No pays nothing.
		int offer = AdmobManager.Instance.rewardValue;
		Assert.InRange(offer, 40, 99);
		Assert.Equal($"Watch a short video to get {offer} coins?", Text("RewardText"));
		Do("click Yes", "wait 0.05");
		Assert.Equal(5000 + offer, Pref("coin"));
		Assert.False(Shown("WatchVideoPanel"));
		Start();
		Do("click RewardVideo", "click No");
		Assert.False(Shown("WatchVideoPanel"));
		Assert.Equal(5000, Pref("coin"));
	}

	/// <summary>
	/// A minimal listener that only keeps the controller passed to OnInitialized, so Paid can look
	/// up its product by id.
	/// </summary>
	sealed class Store : IStoreListener
	{
		public IStoreController controller;
		public void OnInitialized(IStoreController c, IExtensionProvider e) => controller = c;
		public void OnInitializeFailed(InitializationFailureReason error) { }
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) => PurchaseProcessingResult.Complete;
		public void OnPurchaseFailed(Product p, PurchaseFailureReason r) { }
	}

	// Only a test completes a purchase: the store stand-in answers every purchase unpaid.
	static void Paid(string id)
	{
		var store = new Store();
		// Initialize calls OnInitialized at once, so store.controller is set by the next line. The
		// product then goes straight to the game's ProcessPurchase, without InitiatePurchase.
		UnityPurchasing.Initialize(store, ConfigurationBuilder.Instance(StandardPurchasingModule.Instance()).AddProduct(id, ProductType.Consumable));
		Find<UnityIAP>().ProcessPurchase(new PurchaseEventArgs(store.controller.products.WithID(id)));
	}

	[Fact]
	public void PurchasesAreAnsweredUnpaid()
	{
		Start();
		// Each buy button goes through InitiatePurchase, which fails, so coins, locks and flags
		// stay as they were after the first start.
		Do("click BuyCoin", "click BuyCoin15000", "click BuyUnlockAll", "click BuyRemoveAds", "click BuyDoubleCoin");
		Assert.Equal(5000, Pref("coin"));
		Assert.Equal("Lock", PlayerPrefs.GetString("2"));
		Assert.False(DataScript.Instance.IsBuyRemoveAds());
		Assert.False(DataScript.Instance.IsBuyDoubleCoin());
	}

	[Fact]
	public void CompletedPurchasesGrantTheirProduct()
	{
		Start();
		// Indexes into the game's product ids: 3 and 7 add 2000 and 100000 coins, 1 buys double
		// coin, 0 removes ads (AdmobManager too), and 2 unlocks entries up to 35.
		string[] ids = Find<UnityIAP>().idItem;
		Paid(ids[3]);
		Paid(ids[7]);
		Assert.Equal(5000 + 2000 + 100000, Pref("coin"));
		Paid(ids[1]);
		Assert.True(DataScript.Instance.IsBuyDoubleCoin());
		Paid(ids[0]);
		Assert.True(DataScript.Instance.IsBuyRemoveAds());
		Assert.True(AdmobManager.Instance.isRemoveAds);
		Paid(ids[2]);
		Assert.Equal("Unlocked", PlayerPrefs.GetString("35"));
	}

	[Fact]
	public void EscapeOpensQuitOrClosesTheBuyCoinPanel()
	{
		Start();
		// BuyCoin hides MainShop and Escape brings it back. The next Escape opens QuitPanel in
		// place of MainPanel, and Quit sets Engine.QuitRequested.
		Do("click BuyCoin");
		Assert.True(Shown("BuyCoinPanel"));
		Assert.False(Shown("MainShop"));
		Do("key Escape");
		Assert.False(Shown("BuyCoinPanel"));
		Assert.True(Shown("MainShop"));
		Do("key Escape");
		Assert.True(Shown("QuitPanel"));
		Assert.False(Shown("MainPanel"));
		Do("click CancelQuit");
		Assert.True(Shown("MainPanel"));
		Do("key Escape", "click Quit");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void PanelsOpenAndClose()
	{
		Start();
		// Credit and Tutorial are opened and closed by animator states on the menu canvas, and the
		// network popup by showing its panel. PlayTutorial loads MenuScene.TutorialLevel.
		var canvas = Find<MenuScreenScript>().menuCanvasAnimator;
		Do("click Credit");
		Assert.Equal("OpenCredit", canvas.CurrentState);
		Do("click CloseCredit");
		Assert.Equal("CloseCredit", canvas.CurrentState);
		Do("click Tutorial");
		Assert.Equal("OpenTutorial", canvas.CurrentState);
		Do("click CloseTutorial");
		Assert.Equal("CloseTutorial", canvas.CurrentState);
		Do("click Network");
		Assert.True(Shown("NetworkPopup"));
		Do("click HideNetwork");
		Assert.False(Shown("NetworkPopup"));
		Do("click PlayTutorial", "wait 0.1");
		Assert.Equal(MenuScene.TutorialLevel, Application.loadedLevel);
	}

	[Fact]
	public void LeaderBoardClearsTheSave()
	{
		Start();
		// After the LeaderBoard click the coin key is gone from the save.
		Do("click LeaderBoard");
		Assert.False(PlayerPrefs.HasKey("coin"));
	}

	[Fact]
	public void LoadingFillsTheBarWhileTheLevelLoads()
	{
		Start();
		// 0.02 s after the click the loading bar is between 0.3 and 1, and scene 1 is loaded 0.1 s
		// later.
		Do("click Load", "wait 0.02");
		Assert.True(Shown("LoadingPanel"));
		Assert.InRange(Find<LevelLoader>().LoadingBar.fillAmount, 0.3f, 1f);
		Do("wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CharacterStripSwapsTheHighlight()
	{
		Start();
		// Select2 gives entry 2 its available sprite and entry 0 its disabled sprite. Pressing key
		// A then leaves the coins unchanged.
		Do("click Select2");
		var strip = Find<ScrollCharSelect>();
		Assert.Equal("available2", strip.characters[2].GetComponent<Image>().overrideSprite.name);
		Assert.Equal("disabled0", strip.characters[0].GetComponent<Image>().overrideSprite.name);
		Assert.Equal(2, strip.currentId);
		Do("key A");
		Assert.Equal(5000, Pref("coin"));
	}
}
