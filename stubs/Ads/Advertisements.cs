// Stand-in for the Unity Ads SDK: not the SDK. No network: ready once Initialize got a game id, unless
// NoFill (set by tests only) says Unity Ads has no ad to give; Show prints the ad, which plays to its end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool NoFill;
        static string gameId;

        public static void Initialize(string appId) { gameId = appId; }
        public static bool isReady() { return isReady(null); }
        public static bool isReady(string zoneId) { return !string.IsNullOrEmpty(gameId) && !NoFill; }
        public static bool IsReady(string zoneId) { return isReady(zoneId); }
        public static void Show() { Show(null, null); }

        public static void Show(string zoneId, ShowOptions options)
        {
            Engine.Print("[ad] Unity Ads " + (zoneId ?? "video"));
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }

        // Host side: a fresh start, not yet initialised.
        public static void Reset()
        {
            gameId = null;
            NoFill = false;
        }
    }
}
