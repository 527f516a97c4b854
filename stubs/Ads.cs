// Stand-ins for the ad SDKs (the AdMob plugin, Unity Ads, Heyzap and StartApp), not the SDKs: only
// the members that src/ calls. They reach no network. Readiness follows the calls, the state sits in
// public static fields, and each ad shown or removed prints one line.
using System;

namespace admob
{
    public enum AdSize { SmartBanner, customLeftBanner }

    public enum AdPosition { TOP_CENTER, MIDDLE_LEFT }

    public class Admob
    {
        public static bool initialized, interstitialReady;
        static readonly Admob instance = new Admob();

        public static Admob Instance() { return instance; }

        public void initAdmob(string bannerId, string interstitialId) { initialized = true; }

        /// <summary>
        /// Readiness comes at once here; the AdMob plugin loads an interstitial over the network
        /// and reports it ready only later.
        /// </summary>
        public void loadInterstitial() { if (initialized) interstitialReady = true; }

        public bool isInterstitialReady() { return interstitialReady; }

        public void showInterstitial()
        {
            if (!interstitialReady) return;
            interstitialReady = false;
            Console.WriteLine("Admob.showInterstitial()");
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            Console.WriteLine("Admob.showBannerRelative(" + size + ", " + position + ", " + marginY + ", " + instanceName + ")");
        }

        public void removeBanner(string instanceName) { Console.WriteLine("Admob.removeBanner(" + instanceName + ")"); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool initialized;

        public static void Initialize(string gameId) { initialized = true; }

        /// <summary>
        /// True as soon as Initialize has run; Unity Ads reports ready only once an ad has been
        /// fetched.
        /// </summary>
        public static bool IsReady() { return initialized; }

        public static void Show() { if (initialized) Console.WriteLine("Advertisement.Show()"); }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static bool started;

        public static void Start(string publisherId, int flags) { started = true; }
    }

    public static class HZInterstitialAd
    {
        public static bool available;

        public static void Fetch() { if (HeyzapAds.started) available = true; }

        public static void fetch() { Fetch(); }

        public static bool IsAvailable() { return available; }

        public static void show()
        {
            if (!available) return;
            available = false;
            Console.WriteLine("HZInterstitialAd.show()");
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static bool initialized, adLoaded;

        public static void init() { initialized = true; }

        public static void loadAd() { if (initialized) adLoaded = true; }

        public static void showAd()
        {
            if (!adLoaded) return;
            adLoaded = false;
            Console.WriteLine("StartAppWrapper.showAd()");
        }
    }
}
