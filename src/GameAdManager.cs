using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// Owns the banner, the full-screen image advert and the rewarded video, and tells the requesting
/// menu screen how a video request ended.
/// </summary>
public class GameAdManager : MonoBehaviour
{
    private AdRequest adRequestBanner;
    private BannerView bannerViewBanner;

    private AdRequest adRequestInterstitialImage;
    private InterstitialAd interstitialAdImage;

    private AdRequest adRequestInterstitialVideo;
    private InterstitialAd interstitialAdVideo;
    
    private AdRequest adRequestReward;
    public RewardBasedVideoAd rewardBasedVideoAd;

    public string banner = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
    public string inter_image = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

    public string banner_ios = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_IOS_AD_UNIT_ID";
    public string inter_image_ios = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_IOS_AD_UNIT_ID";

    public string reward_video = "ca-app-pub-XXXXXXXXXXXXXXXX/REWARD_VIDEO_AD_UNIT_ID";
    public string reward_video_ios = "ca-app-pub-XXXXXXXXXXXXXXXX/REWARD_VIDEO_IOS_AD_UNIT_ID";

    public static GameAdManager Instance { get; set; }

    private string callerClassName;

	// Use this for initialization
	void Start ()
    {
        Debugger.Log(string.Empty);

        // Other scripts reach this component through Instance, which is set only once Start has
        // run.
        Instance = this;

        //Banner
        adRequestBanner = new AdRequest.Builder().Build();
#if UNITY_IOS
        bannerViewBanner = new BannerView(banner_ios, AdSize.SmartBanner, AdPosition.Bottom);
#else
        bannerViewBanner = new BannerView(banner, AdSize.SmartBanner, AdPosition.Bottom);
#endif
        bannerViewBanner.LoadAd(adRequestBanner);
        // The banner loads while hidden, so ShowBannerAd displays one that is already fetched.
        bannerViewBanner.Hide();

        //Interstitial Image
        LoadInterstitialAdImage();
        
        //Reward
        rewardBasedVideoAd = RewardBasedVideoAd.Instance;
        // RewardBasedVideoAd.Instance is a shared object, so these handlers are attached once here
        // and stay in place across every reload.
        rewardBasedVideoAd.OnAdClosed += HandleOnAdClosed;
        rewardBasedVideoAd.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        rewardBasedVideoAd.OnAdLeavingApplication += HandleOnAdLeavingApplication;
        rewardBasedVideoAd.OnAdLoaded += HandleOnAdLoaded;
        rewardBasedVideoAd.OnAdOpening += HandleOnAdOpening;
        rewardBasedVideoAd.OnAdRewarded += HandleOnAdRewarded;
        rewardBasedVideoAd.OnAdStarted += HandleOnAdStarted;
        LoadRewardBasedVideoAd();
    }


    #region InterstitialAdImage
    /// <summary>
    /// Loading again on close means the next ShowInterstitialAdImage has a new advert to show.
    /// </summary>
    void InterstitialAdImage_OnAdClosed(object sender, EventArgs e)
    {
        Debugger.Log(string.Empty);

        LoadInterstitialAdImage();
    }
    void LoadInterstitialAdImage()
    {
        Debugger.Log(string.Empty);

        adRequestInterstitialImage = new AdRequest.Builder().Build();
        // A fresh InterstitialAd is built for each load because each one is shown once.
#if UNITY_IOS
        interstitialAdImage = new InterstitialAd(inter_image_ios);
#else
        interstitialAdImage = new InterstitialAd(inter_image);
#endif
        interstitialAdImage.OnAdClosed += InterstitialAdImage_OnAdClosed;
        
        interstitialAdImage.LoadAd(adRequestInterstitialImage);
    }
    public void ShowInterstitialAdImage()
    {
        Debugger.Log(string.Empty);

        if (interstitialAdImage.IsLoaded())
            interstitialAdImage.Show();
        else
        {
            interstitialAdImage.Destroy();
            LoadInterstitialAdImage();
        }
    }
    #endregion
    #region BannerAd
    public void ShowBannerAd()
    {
        Debugger.Log(string.Empty);

        bannerViewBanner.Show();
    }
    public void HideBannerAd()
    {
        Debugger.Log(string.Empty);

        bannerViewBanner.Hide();
    }
    #endregion
    #region RewardVideo
    void LoadRewardBasedVideoAd()
    {
        Debugger.Log(string.Empty);

        adRequestReward = new AdRequest.Builder().Build();
        rewardBasedVideoAd = RewardBasedVideoAd.Instance;
#if UNITY_IOS
        rewardBasedVideoAd.LoadAd(adRequestReward, reward_video_ios);
#else
        rewardBasedVideoAd.LoadAd(adRequestReward, reward_video);
#endif
    }
    public void ShowRewardBasedVideoAd(string callerClassName)
    {
        Debugger.Log(string.Empty);

        // Kept for HandleOnAdRewarded, which fires later, to know whom to notify.
        this.callerClassName = callerClassName;

        if (rewardBasedVideoAd.IsLoaded())
            rewardBasedVideoAd.Show();
        else
        {
            // Only "MenuScreenOld" is told; for any other caller a new load still starts.
            if (callerClassName.Equals("MenuScreenOld"))
            {
                MenuScreenOld.Instance.RewardAdVideoNotAvailable();
            }
            LoadRewardBasedVideoAd();
        }

    }
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
    }
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }
    public void HandleOnAdOpening(object sender, EventArgs args)
    {
    }
    public void HandleOnAdStarted(object sender, EventArgs args)
    {
    }
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
    }
    public void HandleOnAdRewarded(object sender, Reward args)
    {
        Debugger.Log(string.Empty);

        // The next video starts loading before the caller is notified.
        LoadRewardBasedVideoAd();

        if (callerClassName.Equals("MenuScreenOld"))
        {
            MenuScreenOld.Instance.HandleOnAdRewarded();
        }
    }
    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
    }

    #endregion
 }
