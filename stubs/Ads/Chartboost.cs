// Stand-in for the Chartboost SDK: not the SDK. No network: cache* fills a cache for that kind and
// location with a test ad, unless NoAd (set by tests only) says Chartboost has none; has* reads it;
// show* prints the ad and empties it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public static readonly CBLocation Default = new CBLocation("Default");
        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        public static bool NoAd;
        static readonly HashSet<string> cache = new HashSet<string>();
        public static event Action<CBLocation> didDismissInterstitial, didClickInterstitial;

        public static void cacheInterstitial(CBLocation location) { Cache("interstitial", location); }
        public static void cacheMoreApps(CBLocation location) { Cache("more apps", location); }
        public static void cacheInPlay(CBLocation location) { Cache("in-play", location); }
        public static void cacheRewardedVideo(CBLocation location) { Cache("rewarded video", location); }
        public static bool hasInterstitial(CBLocation location) { return cache.Contains("interstitial " + location); }
        public static bool hasRewardedVideo(CBLocation location) { return cache.Contains("rewarded video " + location); }
        public static void showMoreApps(CBLocation location) { Show("more apps", location); }
        public static void showRewardedVideo(CBLocation location) { Show("rewarded video", location); }

        // The interstitial is dismissed at once.
        public static void showInterstitial(CBLocation location)
        {
            if (Show("interstitial", location) && didDismissInterstitial != null) didDismissInterstitial(location);
        }

        // Host side: a fresh start with no cache and no listeners.
        public static void Reset()
        {
            cache.Clear();
            didDismissInterstitial = didClickInterstitial = null;
            NoAd = false;
        }

        static void Cache(string kind, CBLocation location)
        {
            if (!NoAd) cache.Add(kind + " " + location);
        }

        static bool Show(string kind, CBLocation location)
        {
            bool had = cache.Remove(kind + " " + location);
            Engine.Print(had ? "[ad] Chartboost " + kind + " " + location : "[ad] Chartboost has no " + kind + " cached");
            return had;
        }
    }
}
