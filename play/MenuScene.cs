// Scene 0, the menu, built in code with the objects, buttons, toggles and texts its scripts use.
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene
{
	/// <summary>The build index of the tutorial level (MenuScreenScript.tutorialLevel).</summary>
	public const int TutorialLevel = 36;
	/// <summary>Character entries 1, 3, ... 69 (35 characters): CharacterIconScript.maxId.</summary>
	public const int MaxId = 71;

	/// <summary>
	/// Builds the whole menu in one pass. The managers come first, then the canvas and its panels,
	/// then each script component. Each component's fields and button handlers are wired right
	/// after it exists, because a handler such as menu.Play can only be bound once its target
	/// object has been added.
	/// </summary>
	public static void Build()
	{
		Kit.Clear();
		// 35 is one per character level, matching Scenes.LastLevel and the 35 odd character
		// entries below MaxId.
		Kit.Add<DataScript>("DataScript").numChar = 35;
		var sound = Kit.Obj("SoundManager");
		// The AudioSource is added before the SoundManager, so it is already on the object when
		// that component arrives.
		sound.AddComponent<AudioSource>();
		Kit.Placeholders(sound.AddComponent<SoundManager>());
		Kit.Add<AdmobManager>("AdmobManager");

		var canvas = Kit.Obj("MenuCanvas");
		var canvasAnimator = Kit.Animator(canvas, "Menu");
		// Registering the canvas animator in Kit.Screens is what lets Shell.Show print the menu's
		// current animator state.
		Kit.Screens.Add(canvasAnimator);
		Transform c = canvas.transform;

		var main = Kit.Panel("MainPanel", c, true);
		var daily = Kit.Panel("DailyRewardWindow", c);
		var comeback = Kit.Panel("ComebackPanel", c);
		var shopWindow = Kit.Panel("ShopWindow", c, true);
		// MainShop is a child of ShopWindow, so Shell.Show lists it among active panels only while
		// ShopWindow is active too.
		var mainShop = Kit.Panel("MainShop", shopWindow.transform, true);
		var buyCoin = Kit.Panel("BuyCoinPanel", c);
		var credit = Kit.Panel("CreditPanel", c, true);
		var quit = Kit.Panel("QuitPanel", c);
		var howTo = Kit.Panel("HowToPlayWindow", c, true);
		var setting = Kit.Panel("SettingWindow", c);
		var rate = Kit.Panel("RatePanel", c);
		var bonus = Kit.Panel("BonusCoinPanel", c);
		var watch = Kit.Panel("WatchVideoPanel", c);
		var selectSkill = Kit.Panel("SelectSkillPanel", c);
		var network = Kit.Panel("NetworkPopup", c);
		var loading = Kit.Panel("LoadingPanel", c);

		// The daily reward button animates (DailyRewardScript) and must start before the menu reads it.
		var dailyButton = Kit.Button("DailyReward", main.transform, null);
		// Starting non-interactable keeps Shell.Click from pressing it, since Click only takes
		// interactable buttons, until a script turns it on.
		dailyButton.interactable = false;
		Kit.Animator(dailyButton.gameObject).enabled = false;
		dailyButton.gameObject.AddComponent<DailyRewardScript>();

		var icon = Kit.Image("CharacterIcon", main.transform).gameObject.AddComponent<CharacterIconScript>();
		icon.character = Kit.Sprites("character", MaxId);
		icon.maxId = MaxId;
		icon.unlockButton = Kit.Button("Unlock", main.transform, icon.Unlock);
		icon.unlockButtonText = Kit.Label("UnlockText", icon.unlockButton.transform);

		var shop = mainShop.AddComponent<ShopPanel>();
		shop.numPlayToShowRatePanel = 5;
		shop.buyCoinPanel = buyCoin;
		shop.coin = Kit.Label("ShopCoin", mainShop.transform);
		shop.rewardVideoBtn = Kit.Button("RewardVideo", mainShop.transform, shop.RewardVideoBtnClick).gameObject;
		shop.rewardVideoBtn.SetActive(false);
		shop.ratePanel = rate;
		shop.watchRewardVideoPanel = watch;
		shop.rewardText = Kit.Label("RewardText", watch.transform);

		// MenuScreenScript lives under the canvas and receives every panel built above; nothing
		// else in this builder assigns these fields.
		var menu = Kit.Add<MenuScreenScript>("MenuScreen", c);
		menu.characterIcon = icon;
		menu.menuCanvasAnimator = canvasAnimator;
		menu.dailyWindown = daily;
		menu.shopWindow = shopWindow;
		menu.combackPanel = comeback;
		menu.creditPanel = credit;
		menu.quitPanel = quit;
		menu.mainShop = mainShop;
		menu.howToPlayWindow = howTo;
		menu.settingWindow = setting;
		menu.mainPanel = main;
		menu.scrollBuyCoinPanel = buyCoin;
		menu.rateToGetCoinPanel = rate;
		menu.bonusCoinPanel = bonus;
		menu.selectSkillPanel = selectSkill;
		menu.stateNetworkPopup = network;
		menu.tutorialLevel = TutorialLevel;
		menu.dailyRewardButton = dailyButton;
		// The daily button was made with a null handler because the menu script did not exist yet;
		// its click is wired now that menu does.
		dailyButton.onClick.AddListener(menu.OpenDailyRewardWindown);
		menu.dailyRewardClaimButtons = new Button[7];
		for (int i = 0; i < 7; i++)
		{
			// Buttons are named Day1 to Day7 but stored at indexes 0 to 6, so slot i holds day i +
			// 1; all seven share the one GetDailyReward handler.
			var claim = Kit.Button("Day" + (i + 1), daily.transform, menu.GetDailyReward);
			claim.interactable = false;
			// Each claim button, like the daily button, starts non-interactable with its animator
			// off.
			Kit.Animator(claim.gameObject).enabled = false;
			menu.dailyRewardClaimButtons[i] = claim;
		}
		Kit.Button("CloseComeback", comeback.transform, menu.CloseCombackPanel);

		Kit.Button("Play", main.transform, menu.Play);
		Kit.Button("Next", main.transform, icon.NextCharacter);
		Kit.Button("Previous", main.transform, icon.PreviousCharacter);
		Kit.Button("Shop", main.transform, menu.OpenShop);
		Kit.Button("Settings", main.transform, menu.OpenSettingWinDown);
		Kit.Button("Credit", main.transform, menu.ShowCredit);
		Kit.Button("Tutorial", main.transform, menu.ShowTutorial);
		Kit.Button("PlayTutorial", main.transform, menu.PlayTutorial);
		Kit.Button("Rate", main.transform, menu.Rate);
		Kit.Button("Like", main.transform, menu.Like);
		Kit.Button("Network", main.transform, menu.ShowStateNetworkPopup);
		// The LeaderBoard button is made with no handler, then found again by name under MainPanel
		// so its own LeaderBoardButton component can be the click target.
		Kit.Button("LeaderBoard", main.transform, null).gameObject.AddComponent<LeaderBoardButton>();
		var leaderBoard = main.transform.Find("LeaderBoard");
		leaderBoard.GetComponent<Button>().onClick.AddListener(leaderBoard.GetComponent<LeaderBoardButton>().Click);
		// Each audio button gets two listeners, the menu's on/off handler from Kit.Button and the
		// button's own Switch, and two state sprites.
		var soundButton = Kit.Button("SoundButton", main.transform, menu.OnOffSound).gameObject.AddComponent<SoundButton>();
		soundButton.states = Kit.Sprites("sound", 2);
		soundButton.GetComponent<Button>().onClick.AddListener(soundButton.Switch);
		var musicButton = Kit.Button("MusicButton", main.transform, menu.OnOffMusic).gameObject.AddComponent<MusicButton>();
		musicButton.states = Kit.Sprites("music", 2);
		musicButton.GetComponent<Button>().onClick.AddListener(musicButton.Switch);
		Kit.Button("RandomMode", main.transform, menu.OnOffRandomMode);

		// The menu's coin, kunai and item counters are children of MainShop, not MainPanel.
		menu.currentCoin = Kit.Label("Coin", mainShop.transform);
		menu.currentKunai = Kit.Label("Kunai", mainShop.transform);
		menu.currentItemLife = Kit.Label("HealthItems", mainShop.transform);
		menu.currentItemMana = Kit.Label("ManaItems", mainShop.transform);
		Kit.Button("BuyKunai", mainShop.transform, menu.BuyKunai);
		Kit.Button("BuyHealth", mainShop.transform, menu.BuyHealth);
		Kit.Button("BuyMana", mainShop.transform, menu.BuyMana);
		Kit.Button("CloseShop", mainShop.transform, menu.CloseShop);
		Kit.Button("BuyCoin", mainShop.transform, shop.ShowBuyCoinPanel);
		// UpgradeHealth gets five health sprites, an Image on its own object, and its price, level
		// and buy button as children; the buy button calls menu.BuyLife.
		var upgrade = Kit.Add<UpgradeHealth>("UpgradeHealth", mainShop.transform);
		upgrade.sprites = Kit.Sprites("health", 5);
		upgrade.image = upgrade.gameObject.AddComponent<Image>();
		upgrade.priceText = Kit.Label("LifePrice", upgrade.transform);
		upgrade.healthText = Kit.Label("HealthLevel", upgrade.transform);
		upgrade.upgradeButton = Kit.Button("BuyLife", upgrade.transform, menu.BuyLife);

		var iap = Kit.Add<UnityIAP>("UnityIAP", c);
		// idItem and products are parallel arrays in the same order: button Buy plus products[i]
		// calls BuyItem(i), so BuyCoin5000 calls BuyItem(4), whose id is coin_5000.
		iap.idItem = new[] { "remove_ads", "double_coin", "unlock_all", "coin_2000", "coin_5000", "coin_15000", "coin_40000", "coin_100000" };
		string[] products = { "RemoveAds", "DoubleCoin", "UnlockAll", "Coin2000", "Coin5000", "Coin15000", "Coin40000", "Coin100000" };
		for (int i = 0; i < products.Length; i++)
		{
			// The copy gives each lambda its own index; capturing i directly would leave every
			// button with the loop's final value, 8.
			int index = i;
			Kit.Button("Buy" + products[i], buyCoin.transform, () => iap.BuyItem(index));
		}
		// These lookups rely on the names the loop just built, BuyRemoveAds and BuyDoubleCoin, so
		// they must come after it.
		iap.removeAdsButton = buyCoin.transform.Find("BuyRemoveAds").gameObject;
		menu.removeAdsButton = iap.removeAdsButton.GetComponent<Button>();
		menu.doubleCoinButton = buyCoin.transform.Find("BuyDoubleCoin").GetComponent<Button>();
		Kit.Button("HideBuyCoin", buyCoin.transform, shop.HideBuyCoinPanel);

		Kit.Button("CloseCredit", credit.transform, menu.CloseCreditPanel);
		Kit.Button("Quit", quit.transform, menu.Quit);
		Kit.Button("CancelQuit", quit.transform, menu.CancelQuit);
		Kit.Button("CloseTutorial", howTo.transform, menu.CloseTutorial);
		menu.togleSound = Kit.Toggle("TogleSound", setting.transform, menu.TogleSound);
		menu.togleMusic = Kit.Toggle("TogleMusic", setting.transform, menu.TogleMusic);
		menu.togleMode = Kit.Toggle("TogleMode", setting.transform, menu.TogleMode);
		Kit.Button("CloseSetting", setting.transform, menu.CloseSettingWindown);
		menu.rateButton = Kit.Button("OpenRatePage", rate.transform, menu.OpenRatePage);
		// The rate button carries a second listener that also shows the bonus coin panel when it
		// is clicked.
		menu.rateButton.onClick.AddListener(() => bonus.SetActive(true));
		Kit.Button("NoRate", rate.transform, menu.NoRate);
		Kit.Button("CloseBonusCoin", bonus.transform, menu.CloseBonusCoinPanel);
		Kit.Button("Yes", watch.transform, shop.ClickYes);
		Kit.Button("No", watch.transform, shop.ClickNo);
		Kit.Button("RinneganSasuke", selectSkill.transform, menu.PlayAsRinneganSasuke);
		Kit.Button("ChidoriSasuke", selectSkill.transform, menu.PlayAsChidoriSasuke);
		Kit.Button("CloseSelectSkill", selectSkill.transform, menu.CloseSelectSkillPanel);
		Kit.Button("HideNetwork", network.transform, menu.HideStateNetworkPopup);

		var loader = Kit.Add<LevelLoader>("LevelLoader", c);
		loader.LoadingScene = loading;
		loader.LoadingBar = Kit.Image("LoadingBar", loading.transform);
		// The Load button sits on MainPanel but calls the loader, whose loading panel and bar are
		// set just above.
		Kit.Button("Load", main.transform, loader.LoadLevel);

		var strip = Kit.Add<ScrollCharSelect>("CharacterStrip", main.transform);
		strip.scrollSelectChar = strip.gameObject.AddComponent<ScrollRect>();
		strip.characters = new GameObject[3];
		// The three available and three disabled sprites line up with the three strip slots by
		// index.
		strip.availableSprites = Kit.Sprites("available", 3);
		strip.disableSprites = Kit.Sprites("disabled", 3);
		for (int i = 0; i < 3; i++)
		{
			// As with the purchase buttons, id is copied so Select0, Select1 and Select2 call
			// SelectCharacter with 0, 1 and 2.
			int id = i;
			strip.characters[i] = Kit.Button("Select" + i, strip.transform, () => strip.SelectCharacter(id)).gameObject;
		}
	}
}
