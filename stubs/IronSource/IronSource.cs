// Stand-in for the ironSource SDK's agent (the SDK is not on this machine): it records each call
// the platform makes, and answers capping and video availability as its caller has set them. No
// network, no adverts: the ad network's answers are IronSourceEvents, raised by whoever plays it.
using System.Collections.Generic;

/// <summary>
/// The SDK's entry point, reached through Agent.
/// </summary>
public class IronSource
{
    public static IronSource Agent { get; set; } = new IronSource();

    /// <summary>
    /// Each call asked of the SDK, as its name and arguments.
    /// </summary>
    public readonly List<string> Calls = new List<string>();

    /// <summary>
    /// The placements that the network caps at the moment.
    /// </summary>
    public readonly HashSet<string> CappedPlacements = new HashSet<string>();

    public bool RewardedVideoAvailable { get; set; }

    public void init(string appKey) { Record("init", appKey); }

    public void setConsent(bool consent) { Record("setConsent", consent); }

    public void setUserId(string userId) { Record("setUserId", userId); }

    public void onApplicationPause(bool paused) { Record("onApplicationPause", paused); }

    public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position) { Record("loadBanner", size, position); }

    public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position, string placement) { Record("loadBanner", size, position, placement); }

    public void destroyBanner() { Record("destroyBanner"); }

    public void hideBanner() { Record("hideBanner"); }

    public void displayBanner() { Record("displayBanner"); }

    public void loadInterstitial() { Record("loadInterstitial"); }

    public void showInterstitial() { Record("showInterstitial"); }

    public void showInterstitial(string placement) { Record("showInterstitial", placement); }

    public void showRewardedVideo() { Record("showRewardedVideo"); }

    public void showRewardedVideo(string placement) { Record("showRewardedVideo", placement); }

    public bool isRewardedVideoAvailable() { return RewardedVideoAvailable; }

    public bool isBannerPlacementCapped(string placement) { return CappedPlacements.Contains(placement); }

    public bool isInterstitialPlacementCapped(string placement) { return CappedPlacements.Contains(placement); }

    public bool isRewardedVideoPlacementCapped(string placement) { return CappedPlacements.Contains(placement); }

    private void Record(string call, params object[] arguments)
    {
        Calls.Add(arguments.Length == 0 ? call : call + " " + string.Join(" ", arguments));
    }
}
