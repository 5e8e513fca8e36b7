/*
 * Wraps Google Mobile Ads as one persistent object that loads a bottom banner, an interstitial and
 * a rewarded video, shows them on request, and reloads each one after it is used. Awake keeps the
 * first instance across scene loads and destroys any later copy. The banner and the interstitial
 * are requested only when DataScript reports that ad removal has not been bought, while the
 * rewarded video is requested either way. When the interstitial closes, it finishes a replay or
 * quit that a caller flagged beforehand, resets time scale and loads the next interstitial. Two
 * timers limit how often a full-screen ad or a reward button may appear.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class AdmobManager : MonoBehaviour
{

    /// <summary>
    /// Chooses what HandleRewardBasedVideoRewarded grants, so set it to one of the MODE_ values
    /// before calling ShowRewardVideo. MODE_TRY_CHAR has no branch in that handler and grants
    /// nothing there.
    /// </summary>
    public int currentRewardVideoMode;
    public int MODE_ADDCOIN = 1;
    public int MODE_TRY_CHAR = 2;
    public int MODE_DOUBLE_COIN = 3;

    public static AdmobManager Instance;
    /// <summary>
    /// Set in Awake, so the first full-screen ad can pass CheckTimeShowFullBanner only 30 seconds
    /// after startup.
    /// </summary>
    private DateTime lastTime;
    /// <summary>
    /// Keeps its default value until first used, which is far in the past, so the first
    /// CheckTimeToShowRewardButton call returns true.
    /// </summary>
    private DateTime lastVideoTime;
    private InterstitialAd interstitial;
    private BannerView bannerView;
    public RewardBasedVideoAd rewardBasedVideo;


    /// <summary>
    /// Set once a banner has loaded. While it is true, RequestBanner does nothing and ShowBanner
    /// shows the existing view.
    /// </summary>
    public bool hasLoadBanner;

    public string bannerId = "ca-app-pub-3940256099942544/6300978111";
    public string fullAdsId = "ca-app-pub-3940256099942544/1033173712";
    public string rewardAdsId= "ca-app-pub-3940256099942544/5224354917";
    /// <summary>
    /// Coins added by a rewarded video in MODE_ADDCOIN.
    /// </summary>
    public int rewardValue;

    public bool isRemoveAds;

    /// <summary>
    /// Set before an interstitial is shown so its close handler reloads the current scene (replay)
    /// or scene 0 (quit). Replay is checked first.
    /// </summary>
    public bool isRequestingReplay;
    public bool isRequestingQuit;
    /// <summary>
    /// Stops a second banner load from starting while one is pending. Only a load failure clears
    /// it.
    /// </summary>
    bool isRequestingBanner;
    private void Awake()
    {
        lastTime = DateTime.UtcNow;

        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            if (!DataScript.Instance.IsBuyRemoveAds())
            {
                RequestBanner();
                RequestInterstitial();
            }
            RequestRewardBasedVideo();
        }
        else if (this != Instance)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Returns true at most once per 30 seconds and moves the clock only when it does. For example,
    /// a call 31 s after the last success returns true, while a call at 20 s returns false and
    /// leaves the clock unchanged.
    /// </summary>
    public bool CheckTimeShowFullBanner()
    {
        DateTime currentTime = DateTime.UtcNow;
        double span = (currentTime - lastTime).TotalMilliseconds;

        if (span > 30000)
        {
            lastTime = currentTime;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns false once ad removal is bought; otherwise returns the loaded state of the current
    /// interstitial.
    /// </summary>
    public bool CheckLoadFullAds()
    {
        if (DataScript.Instance.IsBuyRemoveAds())
        {
            return false;
        }
        return interstitial.IsLoaded();
    }
    /// <summary>
    /// Does not check the load state itself; CheckLoadFullAds does that.
    /// </summary>
    public void ShowFullBanner()
    {
        interstitial.Show();
    }
    private void RequestBanner()
    {
        if (DataScript.Instance.IsBuyRemoveAds())
        {
            return;
        }
        // Destroys the previous view before the new one replaces it, so only one native banner
        // exists at a time.
        if (!isRequestingBanner &&!hasLoadBanner)
        {
            isRequestingBanner = true;
            DestroyBanner();
            bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
            // Register for ad events.
            bannerView.OnAdLoaded += HandleOnBannerLoaded;
            bannerView.OnAdFailedToLoad += HandleOnBannerLoadFailed;
            // Load a banner ad.
            AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
        }
    }

    /// <summary>
    /// Marks the banner as loaded and goes through ShowBanner, which decides whether the current
    /// game state lets it be visible.
    /// </summary>
    public void HandleOnBannerLoaded(object sender, EventArgs args)
    {
        hasLoadBanner = true;
        ShowBanner();
    }
    /// <summary>
    /// Clearing the flag lets the next ShowBanner call start a new request.
    /// </summary>
    public void HandleOnBannerLoadFailed(object sender, EventArgs args)
    {
        isRequestingBanner = false;
    }
    public void ShowBanner()
    {
        if (DataScript.Instance.IsBuyRemoveAds())
        {
            return;
        }
        if (!hasLoadBanner)
        {
            RequestBanner();
        }
        else if (GameManagerTest.instance != null && GameManagerTest.instance.GM.gameState != GameState.Game)
        {
            // Shows the banner only when a GameManagerTest exists and its state is not
            // GameState.Game, so it stays hidden during play.
            bannerView.Show();
        }
    }
    public void HideBanner()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }
    public void DestroyBanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
    }

    /// <summary>
    /// Builds a fresh interstitial on every call; the close handler calls this again after
    /// destroying the one that was shown.
    /// </summary>
    public void RequestInterstitial()
    {
        interstitial = new InterstitialAd(fullAdsId);
        interstitial.OnAdClosed += HandleOnFullAdsClose;
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Reloads the scene only when a replay or quit flag was set. In every case it then resets time
    /// scale to 1 and replaces the interstitial.
    /// </summary>
    public void HandleOnFullAdsClose(object sender, EventArgs args)
    {
        if (isRequestingReplay)
        {
            isRequestingReplay = false;
            Application.LoadLevel(Application.loadedLevel);
        }
        else if (isRequestingQuit)
        {
            isRequestingQuit = false;
            Application.LoadLevel(0);
        }
        Time.timeScale = 1;
        interstitial.Destroy();
        RequestInterstitial();
    }

    public void RequestRewardBasedVideo()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        // RewardBasedVideoAd.Instance is a shared singleton, so the handlers are attached only
        // once. Without the flag, each reload would add another handler and the reward would be
        // granted several times.
        if (!rewardVideoHandlerset)

        {
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardVideoHandlerset = true;
        }
       

        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, rewardAdsId);
    }
    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)

    {
       
    }
    /// <summary>
    /// MODE_DOUBLE_COIN doubles currentCoin on GameManagerTest, for example 150 becomes 300, rather
    /// than the saved coin total in DataScript.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        if (currentRewardVideoMode == MODE_ADDCOIN)
        {
            DataScript.Instance.AddCoin(this.rewardValue);
        }
        else if (currentRewardVideoMode == MODE_DOUBLE_COIN)
        {
            GameManagerTest.instance.currentCoin *= 2;
        }
    }
    /// <summary>
    /// Loads the next video as soon as one closes, whether or not it was rewarded.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        
        RequestRewardBasedVideo();
    }
    public void ShowRewardVideo()
    {
        if (rewardBasedVideo.IsLoaded()) { rewardBasedVideo.Show(); }
    }

    private void OnDestroy()
    {
        if (bannerView == null && interstitial == null)

        {
            return;
        }
        DestroyBanner();
        interstitial.Destroy();

    }
    bool rewardVideoHandlerset;
    public bool HasLoadVideo()
    {
        return rewardBasedVideo.IsLoaded();
    }


    /// <summary>
    /// Works like CheckTimeShowFullBanner, but with a 60-second window.
    /// </summary>
    public bool CheckTimeToShowRewardButton()
    {
        DateTime currentTime = DateTime.UtcNow;
        double span = (currentTime - lastVideoTime).TotalMilliseconds;

        if (span > 60000)

        {
            lastVideoTime = currentTime;
            return true;
        }
        return false;
    }
}
