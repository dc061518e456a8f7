// Stand-in for the Google Mobile Ads SDK for Unity (namespace GoogleMobileAds.Api), which cannot be
// had here. It holds only the members GameAdManager.cs calls and fetches nothing: every load succeeds
// at once, and showing an advert prints "advert: banner", "advert: interstitial" or
// "advert: rewarded video" on the console and raises the events a finished advert would.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        AdRequest() { }

        public class Builder
        {
            public Builder() { }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        AdSize() { }
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class AdFailedToLoadEventArgs : EventArgs { }
    public class Reward : EventArgs { }

    public class BannerView
    {
#pragma warning disable 414 // shown is kept as the banner's state; nothing here reads it
        bool shown;
#pragma warning restore 414
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
        public void Show() { shown = true; Console.WriteLine("advert: banner"); }
        public void Hide() { shown = false; }
    }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public event EventHandler<EventArgs> OnAdClosed;
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        public void Destroy() { loaded = false; }

        // Each advert is shown once; an unloaded one shows nothing.
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("advert: interstitial");
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }
    }

    public class RewardBasedVideoAd
    {
        static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();
        bool loaded;
        RewardBasedVideoAd() { }

        public static RewardBasedVideoAd Instance { get { return instance; } }

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed;
        // Never raised here (loading cannot fail, nothing leaves the app), so handlers are not kept.
        public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
            if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        // The shown video is used up before the events run, so a LoadAd made from a handler
        // (GameAdManager reloads in its OnAdRewarded handler) leaves the next video loaded.
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("advert: rewarded video");
            if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty);
            if (OnAdStarted != null) OnAdStarted(this, EventArgs.Empty);
            if (OnAdRewarded != null) OnAdRewarded(this, new Reward());
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }
    }
}
