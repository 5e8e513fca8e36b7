/*
 * Drives the main menu. It copies the saved sound, music and random-mode settings into toggles,
 * starts the chosen character's level, and opens and closes the shop, settings, credits, tutorial,
 * daily reward, rate and quit panels. Most state lives in DataScript and PlayerPrefs: methods read
 * it from there, change it, and rewrite the coin and item texts. Some panels are switched directly
 * with SetActive, while others are driven by animations on menuCanvasAnimator. canExit decides
 * what the Escape key does; the daily reward flow clears it while its windows are open.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScreenScript : MonoBehaviour
{
    public CharacterIconScript characterIcon;
    public Animator menuCanvasAnimator;
    public GameObject dailyWindown;
    public GameObject shopWindow;
    public GameObject combackPanel;
    public GameObject creditPanel;
    public GameObject quitPanel;
    public GameObject mainShop;
    public GameObject howToPlayWindow;
    public GameObject settingWindow;
    public GameObject mainPanel;
    public GameObject scrollBuyCoinPanel;
    public GameObject rateToGetCoinPanel;
    public GameObject bonusCoinPanel;
    public Button[] dailyRewardClaimButtons;
    public Button dailyRewardButton;
    public Button removeAdsButton;
    public Button doubleCoinButton;
    public Text currentCoin;
    public Text currentKunai;
    public Text currentItemLife;
    public Text currentItemMana;
    public static MenuScreenScript Instance;

    public GameObject selectSkillPanel;

    public GameObject stateNetworkPopup;

    public int tutorialLevel;
    public Button rateButton;
    public Toggle togleSound;
    public Toggle togleMusic;
    public Toggle togleMode;
    /// <summary>
    /// When true, Escape opens the quit panel; when false, Escape can only close the in-app
    /// purchase panel.
    /// </summary>
    public bool canExit=true;
    /// <summary>
    /// Toggles are only ever turned off here, never on, so a setting saved as enabled keeps
    /// whatever state the scene gives its toggle.
    /// </summary>
    private void Awake()
    {
        Instance = this;
       if (!DataScript.Instance.IsSoundEnable())

        {
            this.togleSound.isOn = false;
        }

        if (!DataScript.Instance.IsMusicEnable())

        {
            this.togleMusic.isOn = false;
        }


        if (!DataScript.Instance.GetRandomMode())

        {
            this.togleMode.isOn = false;
        }
    }


    /// <summary>
    /// Passes the toggle's current state to SoundManager, turning sound on or off to match.
    /// </summary>
    public void TogleSound()
    {
        if (this.togleSound.isOn)

        {
            SoundManager.Instance.TurnOnSound();
        }

        else

        {
            SoundManager.Instance.TurnOffSound();
        }
    }

    public void TogleMusic()
    {
        if (this.togleMusic.isOn)

        {
            SoundManager.Instance.MakeClickSound();
            SoundManager.Instance.TurnOnMusic();
        }

        else

        {
            SoundManager.Instance.TurnOffMusic();
        }
    }

    public void TogleMode()

    {
        if (this.togleMode.isOn)

        {
            DataScript.Instance.TurnOnRandomMode();
            SoundManager.Instance.MakeClickSound();
        }

        else

        {
            DataScript.Instance.TurnOffRandomMode();
        }
    }
    /// <summary>
    /// Slot 45 opens the skill selection panel instead of loading a scene. Other unlocked slots
    /// save the slot and load the scene whose index is the character number, for example slot 7
    /// loads scene 4. A locked character only writes a log line.
    /// </summary>
    public void Play()
    {
        SoundManager.Instance.MakeClickSound();
        if (DataScript.Instance.IsUnlocked((characterIcon.currentId + 1) / 2))

        {
            if (CharacterIconScript.instance.currentId != 45)

            {
                DataScript.Instance.SetCurrentId(CharacterIconScript.instance.currentId);

                Application.LoadLevel((characterIcon.currentId + 1) / 2);
            }
            else
            {
                ShowSelectSkillPanel();
            }
        }
        else
        {
            Debug.Log("chua unlock character");
        }
    }

    // Use this for initialization
    void Start()
    {
        // When a reward is due, only the button for the current day is enabled and animated. Days
        // start at 1, so day 3 uses dailyRewardClaimButtons[2].
        if (DataScript.Instance.CanGetReward())
        {
            int currentDay = DataScript.Instance.GetCurrentDayReward();
            dailyRewardClaimButtons[currentDay - 1].interactable = true;
            dailyRewardClaimButtons[currentDay - 1].GetComponent<Animator>().enabled = true;
            dailyRewardButton.interactable = true;
            // SendMessage calls EnableAnimator on a script attached to the button object, so that
            // object needs a method with that name.
            dailyRewardButton.SendMessage("EnableAnimator");
        }
        else
        {
            dailyRewardButton.interactable = false;
            dailyRewardButton.SendMessage("DisableAnimator");
        }

        currentItemLife.text = DataScript.Instance.GetNumItemHealth() + "";
        currentItemMana.text = DataScript.Instance.GetNumItemMana() + "";
    }

    // Update is called once per frame
    void Update()
    {
        // Escape opens the quit panel and hides the others while exiting is allowed. Otherwise it
        // closes the shop's purchase panel, but only if that panel is open.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (canExit)
            {
                this.quitPanel.SetActive(true);
                this.mainPanel.SetActive(false);
                this.shopWindow.SetActive(false);
                this.creditPanel.SetActive(false);
                this.mainShop.SetActive(false);
            }
            else if (ShopPanel.Instance.isOpenInappPurchasesPanel)

            {
                ShopPanel.Instance.HideBuyCoinPanel();
            }
        }
    }

    public void Quit()
    {
        // Destroys the banner before the application quits.
        AdmobManager.Instance.DestroyBanner();
        Application.Quit();
    }

    /// <summary>
    /// Undoes the Escape action by turning back on every panel it hid.
    /// </summary>
    public void CancelQuit()
    {
        this.quitPanel.SetActive(false);
        this.mainPanel.SetActive(true);
        this.shopWindow.SetActive(true);
        this.creditPanel.SetActive(true);
        this.mainShop.SetActive(true);
    }

    public void OpenSettingWinDown()
    {
        SoundManager.Instance.MakeClickSound();
        this.settingWindow.SetActive(true);
    }

    public void CloseSettingWindown()

    {
        SoundManager.Instance.MakeClickSound();
        this.settingWindow.SetActive(false);
    }

    public void CloseCreditPanel()
    {
        SoundManager.Instance.MakeClickSound();
        this.menuCanvasAnimator.Play("CloseCredit");
    }

    public void ShowCredit()
    {
        this.menuCanvasAnimator.Play("OpenCredit");
    }

    public void OpenDailyRewardWindown()
    {
        SoundManager.Instance.MakeClickSound();
        this.dailyWindown.SetActive(true);
        this.mainPanel.SetActive(false);
        this.DisableCanExit();
    }

    /// <summary>
    /// Reads the day once, before DataScript.GetDailyReward runs, so the button index and the coin
    /// amount both use the same day.
    /// </summary>
    public void GetDailyReward()
    {
        SoundManager.Instance.MakeCongratuationSound();
        int currentDay = DataScript.Instance.GetCurrentDayReward();
        dailyRewardClaimButtons[currentDay - 1].interactable = false;
        dailyRewardClaimButtons[currentDay - 1].GetComponent<Animator>().enabled = false;
        dailyRewardButton.interactable = false;
        dailyRewardButton.GetComponent<Animator>().enabled = false;
        DataScript.Instance.AddCoin(DataScript.Instance.GetDailyRewardCoin(currentDay));

        DataScript.Instance.GetDailyReward();
        dailyWindown.SetActive(false);
        // The comeback panel replaces the daily window, and canExit stays false until
        // CloseCombackPanel runs.
        combackPanel.SetActive(true);
    }

    public void CloseCombackPanel()

    {
        SoundManager.Instance.MakeClickSound();
        combackPanel.SetActive(false);
        mainPanel.SetActive(true);
        this.SetCanExit();
    }

    public void OpenShop()

    {
        SoundManager.Instance.MakeClickSound();
        currentCoin.text = DataScript.Instance.GetCoin() + "";
        currentKunai.text = DataScript.Instance.GetKunai() + "";
        currentItemLife.text = DataScript.Instance.GetNumItemHealth() + "";
        currentItemMana.text = DataScript.Instance.GetNumItemMana() + "";
        menuCanvasAnimator.Play("OpenShop");
    }

    /// <summary>
    /// Costs 100 coins for 10 kunai; for example, 250 coins buys once and leaves 150. The texts are
    /// refreshed from local values, which match the stored values on both branches.
    /// </summary>
    public void BuyKunai()
    {
        int kunaiPrice = 100;
        int coin = DataScript.Instance.GetCoin();
        int kunai = DataScript.Instance.GetKunai();

        if (coin >= kunaiPrice)

        {
            coin -= kunaiPrice;
            kunai += 10;
            DataScript.Instance.SetCoin(coin);
            DataScript.Instance.SetKunai(kunai);
            SoundManager.Instance.MakeKunaiSound();
        }
        else

        {
            SoundManager.Instance.MakeClickSound();
        }

        currentCoin.text = coin + "";
        currentKunai.text = kunai + "";
    }

    /// <summary>
    /// The price comes from DataScript. On success the upgrade is recorded, the coins are saved,
    /// and UpgradeHealth refreshes its next price and sprite.
    /// </summary>
    public void BuyLife()

    {
        int coin = DataScript.Instance.GetCoin();
        int price = DataScript.Instance.GetLifePrice();
        if (coin >= price)
        {
            SoundManager.Instance.MakeHealthSound();
            coin -= price;


            DataScript.Instance.BuyUpgradeHealth();
            DataScript.Instance.SetCoin(coin);
            UpgradeHealth.Instance.SetPrice();
            UpgradeHealth.Instance.SetSprite();
        }
        else

        {
            SoundManager.Instance.MakeClickSound();
        }
        currentCoin.text = coin + "";

    }

    /// <summary>
    /// Leaves pricing to DataScript.BuyItemHealth and reads the count back afterwards.
    /// </summary>
    public void BuyHealth()

    {
        DataScript.Instance.BuyItemHealth();
        currentItemLife.text = DataScript.Instance.GetNumItemHealth() + "";
    }

    public void BuyMana()

    {
        DataScript.Instance.BuyItemMana();
        currentItemMana.text = DataScript.Instance.GetNumItemMana() + "";
    }

    public void CloseShop()
    {
        SoundManager.Instance.MakeClickSound();
        menuCanvasAnimator.Play("CloseShop");
    }

    public void OnOffMusic()
    {
        SoundManager.Instance.OnOffMusic();
    }

    public void OnOffSound()
    {
        SoundManager.Instance.OnOffSound();
    }

    public void OnOffRandomMode()
    {
        DataScript.Instance.OnOffRandomMode();
    }

    public void UpdateCoin()
    {
        currentCoin.text = DataScript.Instance.GetCoin() + "";
    }

    public void Rate()

    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ninjagame");
    }

    public void Like()

    {
        Application.OpenURL("https://www.facebook.com/example-game-page/");
    }

    /// <summary>
    /// Opens the store page and records hasRate = 1 in PlayerPrefs without saving explicitly.
    /// </summary>
    public void OpenRatePage()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ninjagame");
        rateToGetCoinPanel.SetActive(false);
        PlayerPrefs.SetInt("hasRate", 1);
    }

    /// <summary>
    /// Resets the numPlay counter in PlayerPrefs to 0.
    /// </summary>
    public void NoRate()

    {
        this.rateToGetCoinPanel.SetActive(false);
        PlayerPrefs.SetInt("numPlay", 0);
    }

    /// <summary>
    /// Grants 2000 coins, records hasRate, and writes PlayerPrefs to storage at once.
    /// </summary>
    public void CloseBonusCoinPanel()
    {
        DataScript.Instance.AddCoin(2000);
        this.bonusCoinPanel.SetActive(false);
        PlayerPrefs.SetInt("hasRate", 1);
        PlayerPrefs.Save();
    }


    public void ShowTutorial()
    {
        SoundManager.Instance.MakeClickSound();
        menuCanvasAnimator.Play("OpenTutorial");
    }

    public void CloseTutorial()
    {
        SoundManager.Instance.MakeClickSound();
        menuCanvasAnimator.Play("CloseTutorial");
    }

    public void DisableCanExit()
    {
        canExit = false;
    }

    public void SetCanExit()
    {
        canExit = true;
    }

    #region play as sasuke
    /// <summary>
    /// Both variants save the current carousel slot and then load a fixed scene index, 35 or 23.
    /// </summary>
    public void PlayAsRinneganSasuke()

    {
        SoundManager.Instance.MakeClickSound();
        DataScript.Instance.SetCurrentId(CharacterIconScript.instance.currentId);
        Application.LoadLevel(35);
    }

    public void PlayAsChidoriSasuke()

    {
        SoundManager.Instance.MakeClickSound();
        DataScript.Instance.SetCurrentId(CharacterIconScript.instance.currentId);
        Application.LoadLevel(23);
    }

    public void ShowSelectSkillPanel()
    {
        selectSkillPanel.SetActive(true);
    }

    public void CloseSelectSkillPanel()

    {
        SoundManager.Instance.MakeClickSound();
        selectSkillPanel.SetActive(false);
    }
    #endregion

    #region hanle network popup

    public void ShowStateNetworkPopup()
    {
        this.stateNetworkPopup.SetActive(true);
    }

    public void HideStateNetworkPopup()
    {
        SoundManager.Instance.MakeClickSound();
        this.stateNetworkPopup.SetActive(false);
    }


    #endregion


    #region tutorial
    /// <summary>
    /// Takes the scene index from the inspector field tutorialLevel.
    /// </summary>
    public void PlayTutorial()
    {
        Application.LoadLevel(this.tutorialLevel);
    }
    #endregion
}
