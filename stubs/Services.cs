// Stand-ins for outside services: Firebase Analytics (Firebase.Analytics), which prints each event,
// and the ad network (AdNetwork), whose banners and interstitials are printed, not shown, and whose
// rewarded video completes at once while one is loaded, which it is unless a test says otherwise.
using System;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name) => Console.WriteLine("FirebaseAnalytics.LogEvent: " + name);
    }
}

public static class AdNetwork
{
    /// <summary>Whether a rewarded video is loaded; only a test sets it to false.</summary>
    public static bool RewardedVideoLoaded { get; set; } = true;

    public static void ShowBanner() => Console.WriteLine("AdNetwork: banner");

    public static void ShowInterstitial() => Console.WriteLine("AdNetwork: interstitial");

    /// <summary>Plays a rewarded video; true when one was loaded and watched to the end.</summary>
    public static bool ShowRewardedVideo()
    {
        Console.WriteLine(RewardedVideoLoaded ? "AdNetwork: rewarded video watched" : "AdNetwork: no rewarded video loaded");
        return RewardedVideoLoaded;
    }
}
