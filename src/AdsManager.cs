/*
 * Manages the app's Google Mobile Ads banner, interstitial and rewarded video, and keeps one
 * manager alive across scene loads. Start initializes the SDK and then, unless the "AdFree" key
 * exists in ObscuredPrefs, loads a bottom banner and an interstitial built from the shared
 * CreateAdRequest. ShowInterstitial counts finished games in static counters and shows an
 * interstitial only every gamesPerInterstitial calls, never when ad-free. The banner and
 * interstitial handlers for close and load failure drop the old delegates, destroy the old ad and
 * build a fresh one, so one is always pending.
 * RemoveAds writes the "AdFree" key and destroys the current banner and interstitial.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using CodeStage.AntiCheat.ObscuredTypes;


public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Filled in Start by searching the scene for a MissAndDestroy, so any reference set in the
    /// Inspector is replaced.
    /// </summary>
    public MissAndDestroy myMissAndDestroy;

    /// <summary>
    /// Set by the first AdsManager to run Awake; any later copy destroys its own GameObject and
    /// leaves this reference unchanged.
    /// </summary>
    public static AdsManager Instance { get; set; }

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Smoothed frame time, updated every frame in Update as a running average.
    /// </summary>
    private float deltaTime = 0.0f;

    /// <summary>
    /// Public switches set in the Inspector.
    /// </summary>
    public bool showBannerAd = true;
    public bool showInterstitialAd = true;
    /// <summary>
    /// Number of ShowInterstitial calls needed before an interstitial is shown or requested.
    /// </summary>
    public int gamesPerInterstitial = 3;
    public int gamesPerDealPopup = 7;
    /// <summary>
    /// These counters are static, so they belong to the class rather than to one instance and keep
    /// counting across scene loads for the whole app session.
    /// </summary>
    public static int gameCount = 0;
    public static int gameDealCount = 0;
    public static int totalGameCount = 0;

    static string outputMessage = string.Empty;

    /// <summary>
    /// Write-only: callers can set the stored message, but the property has no getter.
    /// </summary>
    public static string OutputMessage
    {
        set
        {
            outputMessage = value;
        }
    }

    private string gameId = "YOUR_GAME_ID";

    private void Awake()
    {
        MakeSingleton();
    }

    /// <summary>
    /// The first instance claims Instance and is marked DontDestroyOnLoad. A duplicate created by
    /// reloading a scene destroys its whole GameObject, so only the original's ads and counters
    /// remain.
    /// </summary>
    void MakeSingleton()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public void Start()
    {
        string appId = "YOUR_ADMOB_APP_ID";

        // The SDK is initialized before NoAdsCheck, so the first banner and interstitial requests
        // always come after initialization.
        MobileAds.Initialize(appId);
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        NoAdsCheck();

        myMissAndDestroy = FindObjectOfType<MissAndDestroy>();
    }

    public void Update()
    {
        // Moves the average 10% of the way toward the latest frame time. For example, an average
        // of 0.020 and a frame of 0.030 give 0.020 + 0.010 × 0.1 = 0.021.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    // Returns an ad request with custom ad targeting.
    private AdRequest CreateAdRequest()
    {
        // Every request from this builder registers the simulator and one device as test devices
        // and carries the same keyword, targeting values, non-child-directed tag and
        // background-colour extra. Banner, interstitial and video loads therefore share one
        // configuration.
        return new AdRequest.Builder().
                AddTestDevice(AdRequest.TestDeviceSimulator).
                AddTestDevice("YOUR_TEST_DEVICE_ID").
                AddKeyword("game").
                SetGender(Gender.Male).
                SetBirthday(new DateTime(1985, 1, 1)).
                TagForChildDirectedTreatment(false).
                AddExtra("color_bg", "9B30FF").
                Build();
    }

    /// <summary>
    /// Only the presence of the "AdFree" key matters, not its value. When the key exists, no banner
    /// or interstitial is created, so bannerView and interstitial stay null.
    /// </summary>
    public void NoAdsCheck()
    {
        if (ObscuredPrefs.HasKey("AdFree"))
        {
            return;
        }
        else if (!ObscuredPrefs.HasKey("AdFree"))
        {
            RequestBanner();
            RequestInterstitial();
        }
    }

    /// <summary>
    /// Destroying the ads requires bannerView and interstitial to exist. NoAdsCheck creates them
    /// only when "AdFree" was absent, which is also the only case where this branch runs.
    /// </summary>
    public void RemoveAds()
    {
        if (ObscuredPrefs.HasKey("AdFree"))
        {
            print("Ads already removed");
        }
        else
        {
            // The flag is written and saved before the ads are destroyed, so the ad-free state
            // persists for later launches through NoAdsCheck.
            ObscuredPrefs.SetInt("AdFree", 1);
            ObscuredPrefs.Save();

            bannerView.Destroy();
            interstitial.Destroy();
        }
    }

    /// <summary>
    /// Each call builds a new BannerView and overwrites the previous reference. Handlers are
    /// attached before LoadAd, so the load result reaches them.
    /// </summary>
    public void RequestBanner()
    {
        string bannerID = "ca-app-pub-3940256099942544/6300978111";

        bannerView = new BannerView(bannerID, AdSize.SmartBanner, AdPosition.Bottom);
        RegisterDelegateForBanner();
        bannerView.LoadAd(CreateAdRequest());
    }

    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-3940256099942544/1033173712";

        interstitial = new InterstitialAd(adUnitId);
        RegisterDelegateForInterstitial();
        interstitial.LoadAd(CreateAdRequest());
    }

    /// <summary>
    /// Unlike the banner and interstitial, the ad unit ID is passed to LoadAd here rather than to a
    /// constructor. This method works on the rewardBasedVideo object that Start takes from the ad
    /// service and does not create a new one.
    /// </summary>
    public void RequestRewardBasedVideo()
    {
        string adUnitID = "YOUR_REWARDED_AD_UNIT_ID";

        RegisterDelegateForRewardBasedVideoAd();
        rewardBasedVideo.LoadAd(CreateAdRequest(), adUnitID);
    }

    /// <summary>
    /// Every call adds one to both counters. With gamesPerInterstitial = 3, the first two calls
    /// only count; the third reaches 3, shows the ad if loaded, and resets gameCount to 0. Once
    /// "AdFree" exists (no interstitial was made, or RemoveAds destroyed it), calls only count.
    /// </summary>
    public void ShowInterstitial()
    {
        gameCount += 1;
        gameDealCount += 1;

        if(gameCount >= gamesPerInterstitial && !ObscuredPrefs.HasKey("AdFree"))
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            else
            {
                // If the ad is not ready, it is dropped and a new one is requested instead. The
                // counter is still reset below, so the next chance to show comes another
                // gamesPerInterstitial calls later.
                UnregisterDelegateForInterstitial();
                interstitial.Destroy();
                RequestInterstitial();
            }
            gameCount = 0;
        }
    }

    /// <summary>
    /// Shows the video only when it has loaded; otherwise it only logs and requests nothing.
    /// </summary>
    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet");
        }
    }

    /// <summary>
    /// Attaches the five banner handlers to the current bannerView; each one is paired with a
    /// removal in UnregisterDelegateForBanner.
    /// </summary>
    private void RegisterDelegateForBanner()
    {
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
    }

    /// <summary>
    /// Called before RequestBanner replaces the view, so the old BannerView no longer calls into
    /// this manager.
    /// </summary>
    private void UnregisterDelegateForBanner()
    {
        bannerView.OnAdLoaded -= HandleAdLoaded;
        bannerView.OnAdFailedToLoad -= HandleAdFailedToLoad;
        bannerView.OnAdOpening -= HandleAdOpened;
        bannerView.OnAdClosed -= HandleAdClosed;
        bannerView.OnAdLeavingApplication -= HandleAdLeftApplication;
    }

    private void RegisterDelegateForInterstitial()
    {
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
    }

    private void UnregisterDelegateForInterstitial()
    {
        interstitial.OnAdLoaded -= HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad -= HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening -= HandleInterstitialOpened;
        interstitial.OnAdClosed -= HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication -= HandleInterstitialLeftApplication;
    }

    private void RegisterDelegateForRewardBasedVideoAd()
    {
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
    }

    private void UnregisterDelegateForRewardBasedVideoAd()
    {
        rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
    }

    #region Banner callback handlers
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    /// <summary>
    /// After a failed load, the old view's handlers are removed, the view is destroyed and a new
    /// banner is built and loaded at once. It is the same path HandleAdClosed uses.
    /// </summary>
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        UnregisterDelegateForBanner();
        bannerView.Destroy();
        RequestBanner();
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    /// <summary>
    /// Closing the banner triggers the same replace-and-reload sequence, so a new banner is
    /// requested after each close.
    /// </summary>
    public void HandleAdClosed(object sender, EventArgs args)
    {
        UnregisterDelegateForBanner();
        bannerView.Destroy();
        RequestBanner();
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }

    /// <summary>
    /// A failed interstitial load unhooks and destroys the old object and immediately builds and
    /// loads a new InterstitialAd.
    /// </summary>
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        UnregisterDelegateForInterstitial();
        interstitial.Destroy();
        RequestInterstitial();
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    /// <summary>
    /// After the interstitial closes, it is destroyed and a new one is created and loaded, so one
    /// is pending for the next ShowInterstitial that reaches the threshold.
    /// </summary>
    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        UnregisterDelegateForInterstitial();
        interstitial.Destroy();
        RequestInterstitial();
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    /// <summary>
    /// Unlike the banner and interstitial, a failed video load is only logged; no new load is
    /// started.
    /// </summary>
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// Reads the reward type and amount from the event and only logs them; no game value is changed
    /// here.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print("HandleRewardBasedVideoRewarded event received for "
                            + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion

}
