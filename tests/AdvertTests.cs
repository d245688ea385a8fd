/*
 * Checks the advert platform as AdvertManager starts it in a scene, through IAdvertPlatform alone.
 * Each test makes a manager, fills appKey and plays one frame so Awake initialises the platform,
 * then plays the ad network by invoking IronSourceEvents' static delegates or setting
 * IronSource.Agent's availability and capped placements. Results are read from two lists: the
 * calls the agent recorded, as name and arguments joined by spaces, and the labels the callbacks
 * append, in the order they ran. The scene, the agent, the SDK delegates and Application.isEditor
 * are static, so each test resets or restores them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DallaVo.Utilities.Adverts;
using UnityEngine;
using Xunit;

namespace DallaVo.Tests
{
    /// <summary>
    /// The advert platform as AdvertManager starts it in a scene; the tests play the ad network by
    /// raising the SDK stand-in's events.
    /// </summary>
    public class AdvertTests
    {
        private readonly List<string> outcomes = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one; nulling each
        /// SDK delegate drops the subscriptions of platforms from earlier tests, and the empty
        /// scene stops their managers getting frames or pauses.
        /// </summary>
        public AdvertTests()
        {
            UnityHost.LoadEmptyScene();
            IronSource.Agent = new IronSource();

            foreach (FieldInfo sdkEvent in typeof(IronSourceEvents).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                sdkEvent.SetValue(null, null);
            }
        }

        /// <summary>
        /// Read through the agent each time, since the constructor replaces IronSource.Agent.
        /// </summary>
        private static List<string> Calls { get { return IronSource.Agent.Calls; } }

        private static AdvertManager StartManager(string appKey)
        {
            AdvertManager manager = new GameObject().AddComponent<AdvertManager>();
            // appKey must be filled before the frame, whose Awake passes it to the platform's
            // Initialise.
            UnityHost.SetSerializedField(manager, "appKey", appKey);
            UnityHost.PlayFrame();

            return manager;
        }

        private IAdvertPlatform StartPlatform()
        {
            return StartManager("app-key").Platform;
        }

        private void Request(IAdvertPlatform platform, AdType adType)
        {
            // Each callback appends a fixed label, so outcomes shows which ones ran and in what
            // order.
            platform.RequestAd(adType, () => outcomes.Add("loaded"), error => outcomes.Add("load failed: " + error));
        }

        private void Display(IAdvertPlatform platform, AdType adType, string placement = null)
        {
            platform.DisplayAd(adType, () => outcomes.Add("watched"), () => outcomes.Add("cancelled"),
                error => outcomes.Add("show failed: " + error), (name, amount) => outcomes.Add("reward " + name + " " + amount), placement);
        }

        [Fact]
        public void ManagerInitialisesThePlatformWithItsAppKeyAndPassesPausesOn()
        {
            IAdvertPlatform platform = StartPlatform();
            UnityHost.PauseApplication(true);

            Assert.True(platform.Initialised);
            // The pause reaches the platform through AdvertManager.OnApplicationPause; the bool
            // argument is recorded through its ToString, giving True.
            Assert.Equal(new[] { "init app-key", "onApplicationPause True" }, Calls);
        }

        [Fact]
        public void EmptyAppKeyLeavesThePlatformUninitialisedAndReportsFalse()
        {
            AdvertManager manager = StartManager("");
            bool? reported = null;

            // Awake has already run Initialise with the empty key; calling it again must not
            // throw, unlike a second Initialise on a started platform in
            // CallsInTheWrongStateThrow, and must report false.
            manager.Platform.Initialise(manager, "", onInitialised: initialised => reported = initialised);

            Assert.False(manager.Platform.Initialised);
            Assert.False(reported);
            Assert.DoesNotContain(Calls, call => call.StartsWith("init"));
        }

        [Fact]
        public void InterstitialIsLoadedShownAndWatched()
        {
            IAdvertPlatform platform = StartPlatform();

            Request(platform, AdType.Interstitial);
            IronSourceEvents.onInterstitialAdReadyEvent();
            Display(platform, AdType.Interstitial, "menu");
            IronSourceEvents.onInterstitialAdClosedEvent();

            // The placement given to Display is passed to showInterstitial and recorded after its
            // name.
            Assert.Equal(new[] { "init app-key", "loadInterstitial", "showInterstitial menu" }, Calls);
            Assert.Equal(new[] { "loaded", "watched" }, outcomes);
        }

        [Fact]
        public void LoadAndShowFailuresReachTheirCallbacksAndAllowANewRequest()
        {
            IAdvertPlatform platform = StartPlatform();

            Request(platform, AdType.Interstitial);
            IronSourceEvents.onInterstitialAdLoadFailedEvent(new IronSourceError("no fill"));
            Request(platform, AdType.Interstitial);
            IronSourceEvents.onInterstitialAdReadyEvent();
            Display(platform, AdType.Interstitial);
            IronSourceEvents.onInterstitialAdShowFailedEvent(new IronSourceError("no show"));
            // Both failures clear the request, so this third request is accepted rather than
            // throwing as a repeated request does.
            Request(platform, AdType.Interstitial);

            Assert.Equal(new[] { "load failed: no fill", "loaded", "show failed: no show" }, outcomes);
            Assert.True(platform.IsAdOfTypeRequested(AdType.Interstitial));
        }

        [Fact]
        public void AvailableRewardedVideoLoadsAtOnceAndRewardThenCloseIsWatched()
        {
            IAdvertPlatform platform = StartPlatform();
            IronSource.Agent.RewardedVideoAvailable = true;

            Request(platform, AdType.VideoReward);
            // No availability event is raised: the video counts as loaded at the request because
            // the agent reports it available.
            Display(platform, AdType.VideoReward);
            IronSourceEvents.onRewardedVideoAdRewardedEvent(new IronSourcePlacement("coins", 5));
            IronSourceEvents.onRewardedVideoAdClosedEvent();

            Assert.Equal("showRewardedVideo", Calls[Calls.Count - 1]);
            // The reward amount is a double; 5 formats as 5, giving reward coins 5.
            Assert.Equal(new[] { "loaded", "reward coins 5", "watched" }, outcomes);
        }

        [Fact]
        public void RewardedVideoWaitsForAvailabilityAndCloseWithoutRewardIsCancelled()
        {
            IAdvertPlatform platform = StartPlatform();

            Request(platform, AdType.VideoReward);
            // Without availability the request stays pending until the event below reports true.
            Assert.Empty(outcomes);
            IronSourceEvents.onRewardedVideoAvailabilityChangedEvent(true);
            Display(platform, AdType.VideoReward, "bonus");
            IronSourceEvents.onRewardedVideoAdClosedEvent();

            Assert.Equal("showRewardedVideo bonus", Calls[Calls.Count - 1]);
            // Closing with no reward event counts as cancelled, not watched.
            Assert.Equal(new[] { "loaded", "cancelled" }, outcomes);
        }

        [Fact]
        public void BannerLoadsMovesHidesAndCloses()
        {
            IAdvertPlatform platform = StartPlatform();
            platform.BannerPlacement = "home";

            Request(platform, AdType.Banner);
            IronSourceEvents.onBannerAdLoadedEvent();
            platform.BannerPosition = BannerPosition.TopLeft;
            // The position setter destroys the banner at once; the new load waits for the next
            // frame.
            Assert.Equal("destroyBanner", Calls[Calls.Count - 1]);
            UnityHost.PlayFrame();
            platform.HideAd(AdType.Banner);
            platform.HideAd(AdType.Banner, false);
            platform.CloseAd(AdType.Banner);

            // The first load is at the bottom; TopLeft loads at TOP, since the SDK position has
            // only TOP and BOTTOM, and the property then reads back Top, as the last assert
            // checks.
            Assert.Equal(new[] { "init app-key", "loadBanner BANNER BOTTOM home", "destroyBanner", "loadBanner BANNER TOP home",
                "hideBanner", "displayBanner", "destroyBanner" }, Calls);
            Assert.Equal(BannerPosition.Top, platform.BannerPosition);
        }

        [Fact]
        public void BannerReloadsOnceAFrameAndOnlyForAChangeOfSideOrPlacement()
        {
            IAdvertPlatform platform = StartPlatform();
            Request(platform, AdType.Banner);
            IronSourceEvents.onBannerAdLoadedEvent();

            platform.BannerPosition = BannerPosition.BottomRight;
            UnityHost.PlayFrame();
            // BottomRight keeps the banner at the bottom, so nothing is called: the two calls are
            // init and the first load.
            Assert.Equal(2, Calls.Count);

            platform.BannerPosition = BannerPosition.Top;
            platform.BannerPlacement = "shop";
            UnityHost.PlayFrame();
            UnityHost.PlayFrame();

            // Each setter destroys the banner, but one frame gives a single load with both
            // changes, and the second frame adds nothing.
            Assert.Equal(new[] { "destroyBanner", "destroyBanner", "loadBanner BANNER TOP shop" }, Calls.GetRange(2, Calls.Count - 2));
        }

        [Fact]
        public void HiddenBannerStaysHiddenWhenReloaded()
        {
            IAdvertPlatform platform = StartPlatform();
            Request(platform, AdType.Banner);
            IronSourceEvents.onBannerAdLoadedEvent();

            platform.HideAd(AdType.Banner);
            platform.BannerPosition = BannerPosition.Top;
            UnityHost.PlayFrame();
            platform.HideAd(AdType.Banner, false);

            // The reload is followed by hideBanner, so the banner stays hidden until shown again;
            // with no placement set, the two-argument loadBanner is used.
            Assert.Equal(new[] { "hideBanner", "destroyBanner", "loadBanner BANNER TOP", "hideBanner", "displayBanner" },
                Calls.GetRange(2, Calls.Count - 2));
        }

        [Fact]
        public void ClosedBannerCanBeRequestedAgainAndIsNotReloaded()
        {
            IAdvertPlatform platform = StartPlatform();
            Request(platform, AdType.Banner);
            IronSourceEvents.onBannerAdLoadedEvent();

            platform.CloseAd(AdType.Banner);
            platform.BannerPosition = BannerPosition.Top;
            UnityHost.PlayFrame();
            Request(platform, AdType.Banner);

            // After CloseAd the position change neither destroys nor loads; the new request loads
            // at the side set while closed.
            Assert.Equal(new[] { "destroyBanner", "loadBanner BANNER TOP" }, Calls.GetRange(2, Calls.Count - 2));
        }

        [Fact]
        public void CappedPlacementRunsItsCallbackOnceOnTheFirstFrameAfterTheCapLifts()
        {
            IAdvertPlatform platform = StartPlatform();
            IronSource.Agent.CappedPlacements.Add("level");

            // The capped check answers true and holds the callback.
            Assert.True(platform.IsAdOfTypeCapped(AdType.Interstitial, "level", () => outcomes.Add("uncapped")));
            UnityHost.PlayFrame();
            Assert.Empty(outcomes);

            IronSource.Agent.CappedPlacements.Clear();
            UnityHost.PlayFrame();
            // Two frames after the cap lifts still give a single callback.
            UnityHost.PlayFrame();

            Assert.Equal(new[] { "uncapped" }, outcomes);
        }

        [Fact]
        public void NothingIsCappedInTheEditorOrWithoutAPlacement()
        {
            IAdvertPlatform platform = StartPlatform();
            IronSource.Agent.CappedPlacements.Add("level");

            // With no placement, and in the editor, the check answers false and runs the callback
            // at once.
            Assert.False(platform.IsAdOfTypeCapped(AdType.VideoReward, null, () => outcomes.Add("no placement")));
            Application.isEditor = true;
            try
            {
                Assert.False(platform.IsAdOfTypeCapped(AdType.Banner, "level", () => outcomes.Add("editor")));
            }
            finally
            {
                // isEditor is static, so it is restored even when the assert fails.
                Application.isEditor = false;
            }

            Assert.Equal(new[] { "no placement", "editor" }, outcomes);
        }

        [Fact]
        public void ConsentUserIdAndClicksReachTheSdkAndClickedEvent()
        {
            IAdvertPlatform platform = StartPlatform();
            List<AdType> clicked = new List<AdType>();
            platform.ClickedEvent += clicked.Add;

            platform.GdprConsentGiven = true;
            platform.SetUserId("player-1");
            IronSourceEvents.onBannerAdClickedEvent();
            IronSourceEvents.onInterstitialAdClickedEvent();
            IronSourceEvents.onRewardedVideoAdClickedEvent(new IronSourcePlacement("coins", 5));

            // Clicks are not SDK calls; each click delegate reaches ClickedEvent with its own ad
            // type.
            Assert.Equal(new[] { "init app-key", "setConsent True", "setUserId player-1" }, Calls);
            Assert.Equal(new[] { AdType.Banner, AdType.Interstitial, AdType.VideoReward }, clicked);
        }

        [Fact]
        public void CallsInTheWrongStateThrow()
        {
            AdvertManager manager = StartManager("app-key");
            IAdvertPlatform platform = manager.Platform;

            // The throwing calls are: showing an interstitial never requested, requesting it while
            // pending and while loaded, displaying a banner, closing an interstitial, hiding a
            // rewarded video and initialising a started platform.
            Assert.Throws<InvalidOperationException>(() => Display(platform, AdType.Interstitial));
            Request(platform, AdType.Interstitial);
            Assert.Throws<InvalidOperationException>(() => Request(platform, AdType.Interstitial));
            IronSourceEvents.onInterstitialAdReadyEvent();
            Assert.Throws<InvalidOperationException>(() => Request(platform, AdType.Interstitial));
            Assert.Throws<InvalidOperationException>(() => Display(platform, AdType.Banner));
            Assert.Throws<InvalidOperationException>(() => platform.CloseAd(AdType.Interstitial));
            Assert.Throws<InvalidOperationException>(() => platform.HideAd(AdType.VideoReward));
            Assert.Throws<InvalidOperationException>(() => platform.Initialise(manager, "app-key"));
        }
    }
}
