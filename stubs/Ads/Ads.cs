// Stand-ins for the ad SDKs that the scripts call: Unity Ads, AdMob, Heyzap, StartApp and AppLovin.
// Not the networks' code and no network: initialising and loading do nothing, no ad is ready unless
// a test marks its network in AdLog.Ready, and every ad shown is recorded in AdLog.Shown.
using System.Collections.Generic;

public static class AdLog
{
    /// <summary>Names of the ads shown, in order: "UnityAds", "AdMob", "AdMob native banner",
    /// "AppLovin", "HeyzapVideo", "HeyzapInterstitial", "StartApp splash".</summary>
    public static readonly List<string> Shown = new List<string>();

    /// <summary>Networks whose ad a test has marked ready: "UnityAds", "AdMob", "AppLovin",
    /// "HeyzapVideo", "HeyzapInterstitial".</summary>
    public static readonly HashSet<string> Ready = new HashSet<string>();

    /// <summary>Native banners on screen, by name.</summary>
    public static readonly HashSet<string> Banners = new HashSet<string>();

    public static void Reset()
    {
        Shown.Clear();
        Ready.Clear();
        Banners.Clear();
    }
}

public static class AppLovin
{
    public static bool HasPreloadedInterstitial() { return AdLog.Ready.Contains("AppLovin"); }
    public static void ShowInterstitial() { AdLog.Shown.Add("AppLovin"); }
    public static void PreloadInterstitial() { }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId) { }
        public static bool IsReady() { return AdLog.Ready.Contains("UnityAds"); }
        public static void Show() { AdLog.Shown.Add("UnityAds"); }
    }
}

namespace admob
{
    public class AdSize
    {
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 1;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        public static Admob Instance() { return instance; }
        public void initAdmob(string bannerId, string interstitialId) { }
        public void loadInterstitial() { }
        public bool isInterstitialReady() { return AdLog.Ready.Contains("AdMob"); }
        public void showInterstitial() { AdLog.Shown.Add("AdMob"); }

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string adUnitId, string instanceName)
        {
            AdLog.Shown.Add("AdMob native banner");
            AdLog.Banners.Add(instanceName);
        }

        public void removeNativeBanner(string instanceName) { AdLog.Banners.Remove(instanceName); }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void start(string publisherId, int options) { }
    }

    public static class HZVideoAd
    {
        public static void fetch() { }
        public static bool isAvailable() { return AdLog.Ready.Contains("HeyzapVideo"); }
        public static void show() { AdLog.Shown.Add("HeyzapVideo"); }
    }

    public static class HZInterstitialAd
    {
        public static void fetch() { }
        public static bool isAvailable() { return AdLog.Ready.Contains("HeyzapInterstitial"); }
        public static void show() { AdLog.Shown.Add("HeyzapInterstitial"); }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { }
        public static void showSplash() { AdLog.Shown.Add("StartApp splash"); }
    }
}
