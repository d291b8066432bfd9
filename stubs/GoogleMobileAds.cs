// Stand-in for the ad service (GoogleMobileAds), which is not rebuilt here. A request loads a blank
// ad and raises OnAdLoaded; Show prints the ad and raises opening and closed, and for a rewarded
// video, between them, started and rewarded (a blank reward).
using System;
using UnityEngine;

namespace GoogleMobileAds
{
    public abstract class BlankAd
    {
        readonly string kind;
        bool loaded;

        protected BlankAd(string kind) { this.kind = kind; }

        public event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// Every load in this stub succeeds, so nothing raises this event; the real SDK raises it
        /// when an ad request fails.
        /// </summary>
        public event EventHandler<Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        /// <summary>
        /// Nothing in this stub raises this event; the real SDK raises it when a click on the ad
        /// takes the user out of the app.
        /// </summary>
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected void Load(string adUnitId)
        {
            loaded = true;
            Engine.Print("ad", kind + " loaded (" + adUnitId + ")");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Engine.Print("ad", kind + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Played();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void Played() { }

        public void Destroy()
        {
            loaded = false;
            Engine.Print("ad", kind + " removed");
        }
    }
}

namespace GoogleMobileAds.Api
{
    public enum Gender { Unknown, Male, Female }

    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public static class MobileAds
    {
        public static void Initialize(string appId) => Engine.Print("ad", "ads initialized");
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            /// <summary>
            /// Every builder call here ignores its argument, and Build gives an empty request; the
            /// real builder carries test devices, keywords and targeting into the request.
            /// </summary>
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder SetGender(Gender gender) => this;
            public Builder SetBirthday(DateTime birthday) => this;
            public Builder TagForChildDirectedTreatment(bool tag) => this;
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView : BlankAd
    {
        readonly string adUnitId;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner") { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => Load(adUnitId);
    }

    public class InterstitialAd : BlankAd
    {
        readonly string adUnitId;
        public InterstitialAd(string adUnitId) : base("interstitial") { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => Load(adUnitId);
    }

    public class RewardBasedVideoAd : BlankAd
    {
        RewardBasedVideoAd() : base("rewarded video") { }
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public void LoadAd(AdRequest request, string adUnitId) => Load(adUnitId);

        protected override void Played()
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = string.Empty });
        }
    }
}
