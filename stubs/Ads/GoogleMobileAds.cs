// Stand-in for the Google Mobile Ads SDK: not the SDK. No network: every request fills with a test ad,
// unless NoFill (set by tests only) says AdMob has no ad to give. What a phone would show is printed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
        public void Show() { Engine.Print("[ad] AdMob banner shown"); }
        public void Hide() { Engine.Print("[ad] AdMob banner hidden"); }
    }

    public class InterstitialAd
    {
        public static bool NoFill;
        string adUnitId;
        bool loaded;
        public event EventHandler<EventArgs> AdLoaded, AdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            if (NoFill)
            {
                if (AdFailedToLoad != null) AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill" });
                return;
            }
            loaded = true;
            if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
        }

        // The test ad is shown and closed at once.
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Engine.Print("[ad] AdMob interstitial " + adUnitId);
            if (AdClosed != null) AdClosed(this, EventArgs.Empty);
        }

        public void Destroy() { loaded = false; }
    }
}
