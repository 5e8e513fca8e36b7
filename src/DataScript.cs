/*
 * Keeps the player's saved progress in PlayerPrefs behind one persistent instance: coins, high
 * score, health upgrades, item counts, character unlock flags keyed by id strings, sound and music
 * switches, purchase flags and a seven-step daily reward cycle. Awake keeps the first instance
 * alive across scene loads and destroys later copies. Start writes a default for every missing
 * key, checks the stored date to raise the daily reward flag, then copies stored health into
 * playerHealth. Most setters call PlayerPrefs.Save straight away, so each change is written on its
 * own. The run's score and coin count are held only in memory fields.
 */
using UnityEngine;

public class DataScript : MonoBehaviour {

    // Trend Pattern : Singleton Pattern
    public static DataScript Instance;

    /// <summary>
    /// Never written to PlayerPrefs, so because the object survives scene loads these last for the
    /// session but not across launches.
    /// </summary>
    private int currentScore;
    private int currentCoin;

    /// <summary>
    /// Number of character ids, counted from 1, that UnlockAll and UnlockAllCharacters mark as
    /// unlocked; it is not assigned in this class.
    /// </summary>
    public int numChar;
    /// <summary>
    /// Overwritten at the end of Start with the stored "health" value.
    /// </summary>
    public int playerHealth = 3;
    /// <summary>
    /// Target that UnlockAll and UnlockAllCharacters raise stored health to.
    /// </summary>
    private int maxHealth = 6;
    /// <summary>
    /// Cap on each of the health and mana item counts; a purchase is refused once a count reaches
    /// 5.
    /// </summary>
    private int maxNumItem = 5;
    void Awake()
    {
        // When a new scene brings a second DataScript, that copy destroys its whole GameObject, so
        // only the first instance and its memory fields survive.
        if (Instance == null)
        {
          Instance = this;
          DontDestroyOnLoad(gameObject);
        }
        else if (this != Instance)
            Destroy(gameObject);
    }
	// Use this for initialization
	void Start () {
        // Every HasKey check writes a default only when the key is absent, so existing progress is
        // left alone and a fresh install gets the listed starting values.
        if (!PlayerPrefs.HasKey("IsVersion2"))
        {
            PlayerPrefs.SetInt("IsVersion2",1);
        }
        if (!PlayerPrefs.HasKey("health"))
        {
            PlayerPrefs.SetInt("health",3);
        }
        if (!PlayerPrefs.HasKey("currentId"))
        {
            PlayerPrefs.SetInt("currentId",1);
        }
        // IsVersion2 is 1 only right after it was created above, so highScore is zeroed once, the
        // first time Start runs without that key, and the flag is then cleared.
        if (PlayerPrefs.GetInt("IsVersion2") == 1)
        {
            PlayerPrefs.SetInt("highScore",0);
            PlayerPrefs.SetInt("IsVersion2",0);
        }
        if (!PlayerPrefs.HasKey("randomMode"))
        {
            PlayerPrefs.SetInt("randomMode", 0);
        }

        // A fresh install starts with 5000 coins.
        if (!PlayerPrefs.HasKey ("coin")) {
            PlayerPrefs.SetInt ("coin", 5000);
            Debug.Log ("Init coin");
        }
        if(!PlayerPrefs.HasKey("itemHealth"))
        {
            PlayerPrefs.SetInt("itemHealth",1);
        }
        if(!PlayerPrefs.HasKey("itemMana"))
        {
            PlayerPrefs.SetInt("itemMana",1);
        }
        if (!PlayerPrefs.HasKey("kunai"))
        {
            PlayerPrefs.SetInt("kunai", 10);
        }
        if (!PlayerPrefs.HasKey("soundOn"))
        {
            PlayerPrefs.SetInt("soundOn", 1);
        }
        if (!PlayerPrefs.HasKey("musicOn"))
        {
            PlayerPrefs.SetInt("musicOn", 1);
        }
        if (!PlayerPrefs.HasKey("dailyReward"))
        {
            PlayerPrefs.SetInt("dailyReward", 1);
        }
        // The stored date starts in the year 1990, so the first CheckDailyReward after install
        // finds it earlier than today and the reward is raised.
        if (!PlayerPrefs.HasKey("day"))
        {
            PlayerPrefs.SetInt("day", 1);
        }
        if (!PlayerPrefs.HasKey("month"))
        {
            PlayerPrefs.SetInt("month", 1);
        }
        if (!PlayerPrefs.HasKey("year"))
        {
            PlayerPrefs.SetInt("year", 1990);
        }
        if (!PlayerPrefs.HasKey("currentDayReward"))
        {
            PlayerPrefs.SetInt("currentDayReward", 1);
            PlayerPrefs.Save();
        }
        if (!PlayerPrefs.HasKey("doubleCoin"))
        {
            PlayerPrefs.SetInt("doubleCoin", 0);
        }
        if (!PlayerPrefs.HasKey("removeAds"))
        {
            PlayerPrefs.SetInt("removeAds", 0);
        }

        // set characters to locked
        if (!PlayerPrefs.HasKey("1"))
        {
            // Character 1 starts unlocked and ids 2 to 35 start as "Lock"; IsUnlocked only tests
            // for "Unlocked", so any other value counts as locked.
            PlayerPrefs.SetString("1", "Unlocked");
        }
        if (!PlayerPrefs.HasKey("2"))
        {
             PlayerPrefs.SetString("2", "Lock");
        }
        if (!PlayerPrefs.HasKey("3"))
        {
             PlayerPrefs.SetString("3", "Lock");
        }
        if (!PlayerPrefs.HasKey("4"))
        {
             PlayerPrefs.SetString("4", "Lock");
        }
        if (!PlayerPrefs.HasKey("5"))
        {
             PlayerPrefs.SetString("5", "Lock");
        }
        if (!PlayerPrefs.HasKey("6"))
        {
             PlayerPrefs.SetString("6", "Lock");
        }
        if (!PlayerPrefs.HasKey("7"))
        {
             PlayerPrefs.SetString("7", "Lock");
        }
        if (!PlayerPrefs.HasKey("8"))
        {
            PlayerPrefs.SetString("8", "Lock");
        }
        if (!PlayerPrefs.HasKey("9"))
        {
            PlayerPrefs.SetString("9", "Lock");
        }
        if (!PlayerPrefs.HasKey("10"))
        {
            PlayerPrefs.SetString("10", "Lock");
        }
        if (!PlayerPrefs.HasKey("11"))
        {
            PlayerPrefs.SetString("11", "Lock");
        }
        if (!PlayerPrefs.HasKey("12"))
        {
            PlayerPrefs.SetString("12", "Lock");
        }
        if (!PlayerPrefs.HasKey("13"))
        {
            PlayerPrefs.SetString("13", "Lock");
        }
        if (!PlayerPrefs.HasKey("14"))
        {
            PlayerPrefs.SetString("14", "Lock");
        }
        if (!PlayerPrefs.HasKey("15"))
        {
            PlayerPrefs.SetString("15", "Lock");
        }
        if (!PlayerPrefs.HasKey("16"))
        {
            PlayerPrefs.SetString("16", "Lock");
        }
        if (!PlayerPrefs.HasKey("17"))
        {
            PlayerPrefs.SetString("17", "Lock");
        }
        if (!PlayerPrefs.HasKey("18"))
        {
            PlayerPrefs.SetString("18", "Lock");
        }
        if (!PlayerPrefs.HasKey("19"))
        {
            PlayerPrefs.SetString("19", "Lock");
        }
        if (!PlayerPrefs.HasKey("20"))
        {
            PlayerPrefs.SetString("20", "Lock");
        }
        if (!PlayerPrefs.HasKey("21"))
        {
            PlayerPrefs.SetString("21", "Lock");
        }
        if (!PlayerPrefs.HasKey("22"))
        {
            PlayerPrefs.SetString("22", "Lock");
        }
        if (!PlayerPrefs.HasKey("23"))
        {
            PlayerPrefs.SetString("23", "Lock");
        }
        if (!PlayerPrefs.HasKey("24"))
        {
            PlayerPrefs.SetString("24", "Lock");
        }
        if (!PlayerPrefs.HasKey("25"))
        {
            PlayerPrefs.SetString("25", "Lock");
        }
        if (!PlayerPrefs.HasKey("26"))
        {
            PlayerPrefs.SetString("26", "Lock");
        }
        if (!PlayerPrefs.HasKey("27"))
        {
            PlayerPrefs.SetString("27", "Lock");
        }
        if (!PlayerPrefs.HasKey("28"))
        {
            PlayerPrefs.SetString("28", "Lock");
        }
        if (!PlayerPrefs.HasKey("29"))
        {
            PlayerPrefs.SetString("29", "Lock");
        }
        if (!PlayerPrefs.HasKey("30"))
        {
            PlayerPrefs.SetString("30", "Lock");
        }
        if (!PlayerPrefs.HasKey("31"))
        {
            PlayerPrefs.SetString("31", "Lock");
        }
        if (!PlayerPrefs.HasKey("32"))
        {
            PlayerPrefs.SetString("32", "Lock");
        }
        if (!PlayerPrefs.HasKey("33"))
        {
            PlayerPrefs.SetString("33", "Lock");
        }
        if (!PlayerPrefs.HasKey("34"))
        {
            PlayerPrefs.SetString("34", "Lock");
        }
        if (!PlayerPrefs.HasKey("35"))
        {
            PlayerPrefs.SetString("35", "Lock");
        }
        // Commits all seeded defaults before ShowDailyReward reads the stored date.
        PlayerPrefs.Save();
        ShowDailyReward();
        // Read after seeding, so on a fresh install this is the default of 3.
        playerHealth = GetHealth();
	}

    /// <summary>
    /// When the stored date is earlier than today, raises the dailyReward flag and stores today's
    /// date, so the flag is raised at most once per calendar day; GetDailyReward is what lowers it
    /// again.
    /// </summary>
    public void ShowDailyReward()
    {
        if (CheckDailyReward())
        {
            SetDailyReward();
            SetTime(System.DateTime.Now.Day, System.DateTime.Now.Month, System.DateTime.Now.Year);
        }
    }
    /// <summary>
    /// Compares year, then month, then day. An earlier stored year returns true whatever the month
    /// and day. In the same year, stored month 3 against current month 4 returns true even if the
    /// stored day is 20 and today is 5. An equal or later stored date returns false, including one
    /// ahead of the device clock.
    /// </summary>
    public bool CheckDailyReward()
    {
        int year = System.DateTime.Now.Year;
        int month = System.DateTime.Now.Month;
        int day = System.DateTime.Now.Day;
        if (GetYear() < year)
        {
            return true;
        }
        else {
            if (GetYear() == year)
            {
                if (GetMonth() < month)
                {
                    return true;
                }
                else
                {
                    if (GetMonth() == month)
                    {
                        if (GetDay() < day)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }
    // Character function
    public bool IsUnlocked(int id)
    {
        // The id becomes the PlayerPrefs key; a missing key or any value other than exactly
        // "Unlocked" gives false.
        if (PlayerPrefs.GetString(id + "") == "Unlocked")
        {
            return true;
        }
        return false;
    }

    public bool Unlock(int id)
    {
        // The price comes from GetCoinToUnlock. With 2000 coins and id 2 (price 1500), 500 is
        // stored and the result is true. With 1000 coins the result would be -500, so nothing is
        // written and false is returned.
        int newValue = GetCoin() - GetCoinToUnlock(id);
        if (newValue >= 0)
        {
            SetCoin(newValue);
            PlayerPrefs.SetString(id + "", "Unlocked");
            PlayerPrefs.Save();
            return true;
        }
        else
        {
            return false;
        }
    }
    // score function
    public int GetHighScore()
    {
        return PlayerPrefs.GetInt("highScore");
    }
    /// <summary>
    /// Only raises the stored value; a score equal to or below it is ignored.
    /// </summary>
    public void SetHighScore(int newScore)
    {
        if (newScore > GetHighScore())
        {
            PlayerPrefs.SetInt("highScore", newScore);
            PlayerPrefs.Save();
        }
    }
    //coin function
    public int GetCoin()
    {
        return PlayerPrefs.GetInt("coin");
    }
    public void SetCoin(int coin)
    {
        PlayerPrefs.SetInt("coin", coin);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// A negative argument lowers the balance, and the sum is stored as it is.
    /// </summary>
    public void AddCoin(int coin)
    {
        int currentCoin = GetCoin();
        SetCoin(currentCoin + coin);
    }
    public void AddLife(int life)
    {
        int currentLife = GetLife();
        SetLife(currentLife + life);
    }
    /// <summary>
    /// Coins paid for each pack of 10 kunai in BuyKunai.
    /// </summary>
    private const int kunaiPrice = 120;
    public void BuyKunai()
    {
        // With 150 coins, 30 remain and 10 kunai are added; with fewer than 120 coins nothing
        // happens and nothing signals it.
        int newValue = GetCoin() - kunaiPrice;
        if (newValue >= 0)
        {
            SetCoin(newValue);
            SetKunai(GetKunai() + 10);
        }
    }
    //kunai
    public int GetKunai()
    {
        return PlayerPrefs.GetInt("kunai");
    }
    public void SetKunai(int kunai)
    {
        PlayerPrefs.SetInt("kunai", kunai);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Coins paid for each extra life in BuyLife.
    /// </summary>
    private const int lifePrice = 200;
    public void BuyLife()
    {
        int newValue = GetCoin() - lifePrice;
        if (newValue >= 0)
        {
            SetCoin(newValue);
            SetLife(GetLife() + 1);
        }
    }
    //life function
    public int GetLife()
    {
        // "life" is not seeded in Start, so this reads PlayerPrefs' default of 0 until SetLife is
        // first called.
        return PlayerPrefs.GetInt("life");
    }
    public int GetYear()
    {
        return PlayerPrefs.GetInt("year");
    }
    public void SetYear(int year)
    {
        PlayerPrefs.SetInt("year", year);
        PlayerPrefs.Save();
    }
    public int GetMonth()
    {
        return PlayerPrefs.GetInt("month");
    }
    public void SetMonth(int month)
    {
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.Save();
    }
    public int GetDay()
    {
        return PlayerPrefs.GetInt("day");
    }
    public void SetDay(int day)
    {
        PlayerPrefs.SetInt("day", day);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Each part is written through its own setter, so Save runs three times.
    /// </summary>
    public void SetTime(int day, int month, int year)
    {
        SetDay(day);
        SetMonth(month);
        SetYear(year);
    }
    public void SetLife(int life)
    {
        PlayerPrefs.SetInt("life", life);
        PlayerPrefs.Save();
    }
    //reward
    public bool CanGetReward()
    {
        // Any nonzero flag counts as available.
        int dailyReward = PlayerPrefs.GetInt("dailyReward");
        if (dailyReward == 0)
        {
            return false;
        }
        return true;
    }
    public void GetDailyReward()
    {
        // Moves the cycle on by one: 3 becomes 4, and 7 wraps to 1 because 7 % 7 + 1 = 1. Clearing
        // the flag makes CanGetReward false until ShowDailyReward raises it on a later day. The
        // coin balance is not changed here.
        int reward = GetCurrentDayReward();
        PlayerPrefs.SetInt("currentDayReward",(reward%7)+1);
        PlayerPrefs.SetInt("dailyReward", 0);
        PlayerPrefs.Save();
    }
    public void SetDailyReward()
    {
        PlayerPrefs.SetInt("dailyReward", 1);
        PlayerPrefs.Save();
    }
    const int rewardCoin = 100;
    /// <summary>
    /// Maps cycle days 1 to 7 to rising coin amounts; any other value gives 0.
    /// </summary>
    public int GetDailyRewardCoin(int day)
    {
        switch (day)
        {
            case 1:
                return rewardCoin;
            case 2:
                return 300;
            case 3:
                return 500;
            case 4:
                return 1000;
            case 5:
                return 1500;
            case 6:
                return 2000;
            case 7:
                return 3000;
            default:
                return 0;
        }
    }

    // current level
    public int GetCurrentLevel ()
    {
        // "currentLevel" is not seeded, so this reads 0 until SetCurrentLevel is called.
        return PlayerPrefs.GetInt("currentLevel");
    }
    public void SetCurrentLevel (int level)
    {
        PlayerPrefs.SetInt("currentLevel",level);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Unlock price for each character id. Id 1 has no case and falls to the default of 30000,
    /// though it starts unlocked. Id 35 and any id outside 2 to 34 also cost 30000.
    /// </summary>
    public int GetCoinToUnlock(int id)
    {
        switch (id)
        {

            case 2:
                return 1500;
            case 3:
                return 3000;
            case 4:
                return 5000;
            case 5:
                return 10000;
            case 6:
                return 15000;
            case 7:
                return 25000;
            case 8:
                return 30000;
            case 9:
                return 35000;
            case 10:
                return 10000;
            case 11:
                return 10000;
            case 12:
                return 30000;
            case 13:
                return 20000;
            case 14:
                return 20000;
            case 15:
                return 10000;
            case 16:
                return 15000;
            case 17:
                return 10000;
            case 18:
                return 30000;
            case 19:
                return 40000;
            case 20:
                return 10000;
            case 21:
                return 10000;
            case 22:
                return 30000;
            case 23:
                return 80000;
            case 24:
                return 15000;
            case 25:
                return 50000;
            case 26:
                return 50000;
            case 27:
                return 10000;
            case 28:
                return 15000;
            case 29:
                return 15000;
            case 30:
                return 15000;
            case 31:
                return 15000;
            case 32:
                return 20000;
            case 33:
                return 20000;
            case 34:
                return 50000;
            default:
                return 30000;
        }
    }
    /// <summary>
    /// Display names for ids 1 to 34; any other id, 35 included, returns the text "Unlocked".
    /// </summary>
    public string getCharacterName(int id)
    {
        switch (id)
        {
            case 1:
                return "Naruto";
            case 2:
                return "Sasuke";
            case 3:
                return "Neji";
            case 4:
                return "Rocklee";
            case 5:
                return "Kakashi";
            case 6:
                return "Jiraiya";
            case 7:
                return "Sasuke CS2";
            case 8:
                return "Kyubi";
            case 9:
                return "Itachi";
            case 10:
                return "Hokage";
            case 11:
                return "Orochimaru";
            case 12:
                return "Gaara";
            case 13:
                return "Obito";
            case 14:
                return "Madara";
            case 15:
                return "Hashirama";
            case 16:
                return "Tobirama";
            case 17:
                return "Sakura";
            case 18:
                return "Minato";
            case 19:
                return "Itachi tensei";
            case 20:
                return "Temari";
            case 21:
                return "Kid Obito";
            case 22:
                return "Zabuza";
            case 23:
                return "Susanoo Sasuke";
            case 24:
                return "Hidan";
            case 25:
                return "Madara Riduko";
            case 26:
                return "Kurama Naruto";
            case 27:
                return "Choji";
            case 28:
                return "Kakuzu";
            case 29:
                return "Tsunade";
            case 30:
                return "Shino";
            case 31:
                return "Tayuya";
            case 32:
                return "Kankuro";
            case 33:
                return "Shikamaru";
            case 34:
                return "Shisui";
            default:
                return "Unlocked";
                      
        }
    }

    //Upgrade

    public void BuyUpgradeHealth()
    {
        // Adds one to stored health with no coin cost and no cap; the unlock-all methods call it
        // in a loop. The in-memory playerHealth field is not updated.
        int health = GetHealth();
        health += 1;
        SaveHealth(health);
    }
    public int GetHealth()
    {
        return PlayerPrefs.GetInt("health");
    }
    public void SaveHealth(int currentHealth)
    {
        PlayerPrefs.SetInt("health", currentHealth);
        PlayerPrefs.Save();
    }

    // sound manager
    public bool IsSoundEnable()
    {
        // A missing key counts as on, matching the default Start writes; once the key is present,
        // only the value 1 means on.
        if (!PlayerPrefs.HasKey("soundOn"))
        {
            return true;
        }
        int soundOn = PlayerPrefs.GetInt("soundOn");
        if (soundOn == 1)
        {
            return true;
        }
        return false;
    }

    public bool IsMusicEnable()
    {
        if (!PlayerPrefs.HasKey("musicOn"))
        {
            return true;
        }
        int musicOn = PlayerPrefs.GetInt("musicOn");
        if (musicOn == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both flags are written as 1 or 0 and then saved together.
    /// </summary>
    public void SaveSoundInfo(bool sound, bool music)
    {
        if (sound)
        {
            PlayerPrefs.SetInt("soundOn", 1);
        }
        else
        {
            PlayerPrefs.SetInt("soundOn", 0);
        }
        if (music)
        {
            PlayerPrefs.SetInt("musicOn", 1);
        }
        else
        {
            PlayerPrefs.SetInt("musicOn", 0);
        }
        PlayerPrefs.Save();
    }
    public void TestDailyReward()
    {
        // Deletes every PlayerPrefs key, coins and unlocks included. Start runs only once per
        // object, so this persistent instance does not seed the keys again this session, and
        // getters return PlayerPrefs defaults until the next launch.
        PlayerPrefs.DeleteAll();
        Debug.Log("clear");
        SoundManager.Instance.MakeClickSound();
    }

    /// <summary>
    /// Run-only score held in memory; SetHighScore is the call that persists a best score.
    /// </summary>
    public void SetCurrentScore(int score)
    {
        currentScore = score;
    }
    public int GetCurrentScore()
    {
        return currentScore;
    }
    public void SetCurrentCoin(int newCoin)
    {
        currentCoin = newCoin;
    }
    public int GetCurrentCoin()
    {
        return currentCoin;
    }
    /// <summary>
    /// Position in the 1 to 7 reward cycle, seeded to 1 and advanced by GetDailyReward.
    /// </summary>
    public int GetCurrentDayReward()
    {
        return PlayerPrefs.GetInt("currentDayReward");
    }
    public void BuyDoubleCoin()
    {
        PlayerPrefs.SetInt("doubleCoin", 1);
        PlayerPrefs.Save();
    }
    public void RemoveAds()
    {
        PlayerPrefs.SetInt("removeAds", 1);
        PlayerPrefs.Save();
    }
    public bool IsBuyRemoveAds()
    {
        // Any nonzero stored value counts as bought.
        int isBuy = PlayerPrefs.GetInt("removeAds");
        if (isBuy == 0)
        {
            return false;
        }
        return true; 
    }
    public bool IsBuyDoubleCoin()
    {
        int isBuy = PlayerPrefs.GetInt("doubleCoin");
        if (isBuy == 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Sets removeAds, unlocks ids 1 to numChar, then raises stored health to maxHealth. For
    /// example, a stored health of 3 takes three BuyUpgradeHealth calls to reach 6, and a value
    /// already at 6 or above is left as it is.
    /// </summary>
    public void UnlockAll()
    {
        RemoveAds();
        for (int i = 0; i < numChar; i++)
        {
            PlayerPrefs.SetString((i+1) + "", "Unlocked");
        }
        while (GetHealth() < maxHealth)
        {
            BuyUpgradeHealth();
        }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same as UnlockAll, except the removeAds flag is left untouched.
    /// </summary>
    public void UnlockAllCharacters()
    {
        for (int i = 0; i < numChar; i++)
        {
            PlayerPrefs.SetString((i + 1) + "", "Unlocked");
        }
        while (GetHealth() < maxHealth)
        {
            BuyUpgradeHealth();
        }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Price of the next health upgrade, keyed on current stored health: 2 costs 1000, 3 costs
    /// 1500, 4 costs 3000 and 5 costs 7000. Any other value, including the cap of 6, gives -1. The
    /// local maxHealth holds the current health and hides the field of the same name.
    /// </summary>
    public int GetLifePrice()
    {
        int maxHealth = GetHealth ();
        if (maxHealth == 2) {
            return 1000;
        } else {
            if (maxHealth == 3) {
                return 1500;
            } else {
                if (maxHealth == 4) {
                    return 3000;
                } else {
                    if (maxHealth == 5) {
                        return 7000;
                    }
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// Costs rewardCoin (100) and needs both enough coins and fewer than 5 items. For example, 250
    /// coins and 2 items become 150 coins and 3 items with the health sound; otherwise only the
    /// click sound plays.
    /// </summary>
    public void BuyItemHealth()
    {
        int currentCoin = GetCoin();
        int price = rewardCoin;
        if (currentCoin >= (price) && GetNumItemHealth() < maxNumItem)
        {
            SoundManager.Instance.MakeHealthSound();
            currentCoin -= (price);
            Instance.SetCoin(currentCoin);
            SaveItemHealth(GetNumItemHealth() + 1);
        }
        else
        {
            SoundManager.Instance.MakeClickSound();
        }
    }
    public void SaveItemHealth(int num)
    {
        PlayerPrefs.SetInt("itemHealth", num);
        PlayerPrefs.Save();
    }
    public int GetNumItemHealth()
    {
        return PlayerPrefs.GetInt("itemHealth");
    }
    /// <summary>
    /// Follows the same price, cap and sounds as BuyItemHealth, but applies them to the mana item
    /// count.
    /// </summary>
    public void BuyItemMana()
    {
        int currentCoin = GetCoin();
        int price = rewardCoin;
        if (currentCoin >= (price) && GetNumItemMana() < maxNumItem)
        {
            SoundManager.Instance.MakeHealthSound();
            currentCoin -= (price);
            Instance.SetCoin(currentCoin);
            SaveItemMana(GetNumItemMana() + 1);
        }
        else
        {
            SoundManager.Instance.MakeClickSound();
        }
    }
    public void SaveItemMana(int num)
    {
        PlayerPrefs.SetInt("itemMana", num);
        PlayerPrefs.Save();
    }
    public void SetCurrentId(int currentId)
    {
        // Selected character id, seeded to 1 in Start.
        PlayerPrefs.SetInt("currentId", currentId);
        PlayerPrefs.Save();
    }
    public int GetCurrentId()
    {
        return PlayerPrefs.GetInt("currentId");
    }
    public int GetNumItemMana()
    {
        return PlayerPrefs.GetInt("itemMana");
    }
    //random mode
    public void OnOffRandomMode ()
    {
        // Flips the stored mode: 0 becomes 1, and any other value becomes 0.
        int isRandomMode = PlayerPrefs.GetInt("randomMode");
        if (isRandomMode == 0)
        {
            isRandomMode = 1;
        } else
        {
            isRandomMode = 0;
        }
        PlayerPrefs.SetInt("randomMode", isRandomMode);
        PlayerPrefs.Save();
    }
    public void TurnOnRandomMode ()
    {
        PlayerPrefs.SetInt("randomMode", 1);
        PlayerPrefs.Save();
    }
    public void TurnOffRandomMode ()
    {
        PlayerPrefs.SetInt("randomMode", 0);
        PlayerPrefs.Save();
    }
    public bool GetRandomMode ()
    {
        // Only exactly 1 counts as on.
        if (PlayerPrefs.GetInt("randomMode") == 1)
        {
            return true;
        }
        return false;
    }
}
