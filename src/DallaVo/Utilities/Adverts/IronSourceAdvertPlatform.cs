/*
 * Adapts the IronSource SDK to the IAdvertPlatform contract for banners, interstitials and
 * rewarded videos. Each advert type moves through up to three states: a pending request in
 * requestMap until an SDK load event arrives, a loaded entry in loadedSet, and, for full-screen
 * types, a display entry in displayMap until the SDK reports the advert closed or failed.
 * Initialise subscribes the SDK callbacks once, and they are routed through the CallRequest and
 * CallDisplay helpers, which run the caller's callbacks and raise AvailabilityEvent. Banners count
 * as displayed while loaded, because the SDK shows them on load rather than through DisplayAd.
 * Capped placements are checked again on each Update call until they uncap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace DallaVo.Utilities.Adverts
{
    public class IronSourceAdvertPlatform : IAdvertPlatform, IDebugLogType
    {
        /// <summary>
        /// Supplies the MonoBehaviour that runs the banner reload coroutine; it is stored by
        /// Initialise only when an app key is given.
        /// </summary>
        private AdvertManager manager;

        /// <summary>
        /// Optional SDK placement name for banners; when it is null or empty, LoadBanner calls the
        /// overload without a placement.
        /// </summary>
        private string bannerPlacement;

        /// <summary>
        /// Holds the caller's requested hidden state, kept even while no banner exists so that a
        /// reloaded banner can be hidden again.
        /// </summary>
        private bool bannerHidden;
        private bool gdprConsentGiven;

        /// <summary>
        /// Only TOP or BOTTOM is ever stored here, because the BannerPosition setter maps every
        /// accepted value onto one of the two.
        /// </summary>
        private IronSourceBannerPosition bannerPosition = IronSourceBannerPosition.BOTTOM;

        /// <summary>
        /// Holds the reload still running, if any, so a second reload in the same frame stops the
        /// first instead of loading two banners.
        /// </summary>
        private Coroutine bannerReloadCoroutine;

        /// <summary>
        /// Pending requests keyed by type, holding the caller's complete and failed callbacks until
        /// the SDK answers; there is at most one per type because RequestAd throws on duplicates.
        /// </summary>
        private Dictionary<AdType, PlatformRequestAction> requestMap = new Dictionary<AdType, PlatformRequestAction>();
        /// <summary>
        /// Types whose advert has loaded and not been consumed yet; DisplayAd removes full-screen
        /// types and CloseAd removes the banner.
        /// </summary>
        private HashSet<AdType> loadedSet = new HashSet<AdType>();

        /// <summary>
        /// Full-screen adverts being shown, keyed by type, until the SDK reports a close or a show
        /// failure.
        /// </summary>
        private Dictionary<AdType, PlatformDisplayAction> displayMap = new Dictionary<AdType, PlatformDisplayAction>();

        /// <summary>
        /// Callbacks waiting for a capped placement to uncap; Update polls them and removes each
        /// one once it fires.
        /// </summary>
        private List<UncappedAction> uncappedActionList = new List<UncappedAction>();

        // Interface methods

        /// <summary>
        /// Has true once the platform has been initialised.
        /// </summary>
        public bool Initialised { get; private set; }

        /// <summary>
        /// Has true if the device is in a GDPR region, false if not and null if unknown.
        /// </summary>
        public bool? GdprApplicable { get { return null; } }

        /// <summary>
        /// A flag indicating that the user declared that they are under GDPR age restrictions.
        /// </summary>
        public bool GdprAgeConfirmed { get; set; }

        /// <summary>
        /// Has true if the user has given consent for GDPR ad info to be collected, false if not.
        /// </summary>
        public bool GdprConsentGiven
        {
            get { return gdprConsentGiven; }
            // Every assignment is forwarded to the SDK, including one equal to the current value.
            set
            {
                gdprConsentGiven = value;
                IronSource.Agent.setConsent(value);
            }
        }

        public string BannerPlacement
        {
            get { return bannerPlacement; }
            set
            {
                // Only a changed placement reloads the banner; assigning the same value does
                // nothing.
                if (value != bannerPlacement)
                {
                    bannerPlacement = value;

                    ReloadBanner();
                }
            }
        }

        public void RequestGdprConsent(Action onComplete)
        {
            // Prompts the user for nothing and completes at once; a null callback is allowed.
            onComplete?.Invoke();
        }

        /// <summary>
        /// Set the user id passed to the advert network.
        /// </summary>
        public void SetUserId(string userId)
        {
            IronSource.Agent.setUserId(userId);
        }

        /// <summary>
        /// The position on the screen that the banner should display.
        /// </summary>
        public BannerPosition BannerPosition
        {
            get
            {
                // The getter only meets TOP or BOTTOM, because the setter stores nothing else.
                switch (bannerPosition)
                {
                    case IronSourceBannerPosition.TOP:
                        return BannerPosition.Top;
                    case IronSourceBannerPosition.BOTTOM:
                        return BannerPosition.Bottom;
                    default:
                        throw new NotImplementedException("Banner position: " + bannerPosition + ": is not yet implemented");
                }
            }
            set
            {
                IronSourceBannerPosition newPosition;
                // Corner and centre positions collapse onto the two SDK positions; for example,
                // BottomLeft and Center both become BOTTOM, so switching from one to the other
                // causes no reload.
                switch (value)
                {
                    case BannerPosition.Bottom:
                    case BannerPosition.BottomLeft:
                    case BannerPosition.BottomRight:
                    case BannerPosition.Center:
                        newPosition = IronSourceBannerPosition.BOTTOM;
                        break;
                    case BannerPosition.Top:
                    case BannerPosition.TopLeft:
                    case BannerPosition.TopRight:
                        newPosition = IronSourceBannerPosition.TOP;
                        break;
                    default:
                        throw new NotImplementedException("Banner position: " + value + ": is not yet implemented");
                }

                if (newPosition != bannerPosition)
                {
                    bannerPosition = newPosition;

                    ReloadBanner();
                }
            }
        }

        public void AddTestDevice(AdTestDeviceType type, string deviceId)
        { }

        /// <summary>
        /// Disable the banner and allow a new one to be loaded.
        /// </summary>
        public void CloseAd(AdType adType)
        {
            // Destroying the banner and dropping it from loadedSet lets RequestAd load a new one;
            // this method accepts only banners.
            if (adType == AdType.Banner)
            {
                IronSource.Agent.destroyBanner();
                loadedSet.Remove(AdType.Banner);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Make the ad visible to the user.
        /// </summary>
        public void DisplayAd(AdType adType, Action adFullyWatched, Action userCancelled,
            Action<string> completionError, Action<string, double> rewardGiven = null, string placement = null)
        {
            #region Argument Checking

            if (adType == AdType.Banner)
                throw new InvalidOperationException("DisplayAd should not be called for banners as they are automatically displayed");

            // Reopening a type that is still on screen throws before the loaded advert is
            // consumed.
            if (DisplayingAdOfType(adType))
                throw new InvalidOperationException("Ad of type: " + adType + ": is already being displayed");

            // This removal both checks for and consumes the loaded advert, so each load allows one
            // display and the caller must call RequestAd again afterwards.
            if (!loadedSet.Remove(adType))
                throw new InvalidOperationException("Ad type of: " + adType + ": has not been loaded");

            #endregion

            // Trigger the availability to change
            AvailabilityEvent?.Invoke(adType, false);

            // Add to the displaying map
            displayMap.Add(adType, new PlatformDisplayAction(adFullyWatched, userCancelled, completionError, rewardGiven,
                adType == AdType.VideoReward));

            // The display entry is added before the show call so that SDK close or failure events
            // can find the callbacks; VideoReward entries need a reward before they count as
            // watched.
            switch (adType)
            {
                case AdType.Interstitial:
                    DisplayInterstitial(placement);
                    break;
                case AdType.VideoReward:
                    DisplayVideoReward(placement);
                    break;
                default:
                    throw new NotImplementedException("Advert of type: " + adType + ": is not yet implemented");
            }
        }

        /// <summary>
        /// Check whether an advert is currently being displayed.
        /// </summary>
        public bool DisplayingAdOfType(AdType adType)
        {
            // Banners have no display entry, so a loaded banner is treated as displayed.
            return adType == AdType.Banner ? HasAdOfType(adType) : displayMap.ContainsKey(adType);
        }

        /// <summary>
        /// Check whether an advert is available.
        /// </summary>
        public bool HasAdOfType(AdType adType)
        {
            return loadedSet.Contains(adType);
        }

        /// <summary>
        /// Check whether the advert network is currently capping adverts.
        /// </summary>
        public bool IsAdOfTypeCapped(AdType adType, string placement = null, Action onUncapped = null)
        {
            // In the editor, or when there is no placement to check, adverts are reported uncapped
            // and onUncapped runs at once.
            if (Application.isEditor || string.IsNullOrEmpty(placement))
            {
                onUncapped?.Invoke();

                return false;
            }

            switch (adType)
            {
                case AdType.Banner:
                    return IsCapped(onUncapped, () => IronSource.Agent.isBannerPlacementCapped(placement));
                case AdType.Interstitial:
                    return IsCapped(onUncapped, () => IronSource.Agent.isInterstitialPlacementCapped(placement));
                case AdType.VideoReward:
                    return IsCapped(onUncapped, () => IronSource.Agent.isRewardedVideoPlacementCapped(placement));
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Runs checkCap once; if the placement is capped and a callback was given, queues the same
        /// check for Update, otherwise calls onUncapped now. With no callback, nothing is queued.
        /// </summary>
        private bool IsCapped(Action onUncapped, Func<bool> checkCap)
        {
            bool capped = checkCap();

            if (onUncapped != null)
            {
                if (capped)
                {
                    uncappedActionList.Add(new UncappedAction(onUncapped, checkCap));
                }
                else
                {
                    onUncapped();
                }
            }

            return capped;
        }

        /// <summary>
        /// Hide the given kind of advert on the device.
        /// </summary>
        public void HideAd(AdType adType, bool hidden = true)
        {
            if (adType == AdType.Banner)
            {
                // The SDK is called only when the state flips, so hiding twice calls hideBanner
                // once; bannerHidden is updated even with no banner loaded, and
                // WaitForBannerReload honours it.
                if (hidden && !bannerHidden)
                {
                    IronSource.Agent.hideBanner();
                }
                else if (!hidden && bannerHidden)
                {
                    IronSource.Agent.displayBanner();
                }

                bannerHidden = hidden;
            }
            else
            {
                throw new InvalidOperationException("Cannot hide advert of type: " + adType);
            }
        }

        /// <summary>
        /// Check whether an advert is currently being hidden.
        /// </summary>
        public bool HidingAdOfType(AdType adType)
        {
            // Full-screen types are never reported as hidden.
            return adType == AdType.Banner && bannerHidden;
        }

        /// <summary>
        /// Initialise the platform, do this immediately.
        /// </summary>
        public bool Initialise(AdvertManager advertManager, string appKey, string securityToken = "", string bannerId = "",
            string interstitialId = "", string rewardedId = "", Action<bool> onInitialised = null)
        {
            #region Argument Checking

            if (Initialised)
                throw new InvalidOperationException("Initialise: Already initialised");

            #endregion

            // An empty or null app key leaves the platform uninitialised, reports false to
            // onInitialised and returns false, so Initialise can be called again with a key.
            if (!string.IsNullOrEmpty(appKey))
            {
                #region Store references

                this.manager = advertManager;

                #endregion

                #region Process Initialisation

                IronSource.Agent.init(appKey);

                #endregion

                #region Setup Validation

                 SetupValidation();

                #endregion

                #region Setup Events

                // Runs at most once per instance, because the Initialised guard rejects a second
                // successful call, so SDK events are never subscribed twice.
                SetupEvents();

                #endregion

                Initialised = true;
            }

            onInitialised?.Invoke(Initialised);

            return Initialised;
        }

        /// <summary>
        /// Check whether an advert has being requested.
        /// </summary>
        public bool IsAdOfTypeRequested(AdType adType)
        {
            // True from RequestAd until the SDK reports a load success or failure for that type.
            return requestMap.ContainsKey(adType);
        }

        /// <summary>
        /// Check whether an advert of the given kind is supported on the platform.
        /// </summary>
        public bool IsAdOfTypeSupported(AdType adType)
        {
            switch (adType)
            {
                case AdType.Banner:
                case AdType.Interstitial:
                case AdType.VideoReward:
                    return true;
                default:
                    return false;
            }
        }

        public void Update()
        {
            #region Check uncapped actions

            // Each queued check runs once per Update; entries whose placement is no longer capped
            // fire their callback and are removed, and capped ones stay for the next call.
            uncappedActionList.RemoveAll(item => item.Check());

            #endregion
        }

        /// <summary>
        /// Invoked by the platform when an advert has been clicked.
        /// </summary>
        public event Action<AdType> ClickedEvent;

        /// <summary>
        /// Invoked by the platform when an adverts availability changes.
        /// </summary>
        public event Action<AdType, bool> AvailabilityEvent;

        public void OnApplicationPause(bool paused)
        {
            IronSource.Agent.onApplicationPause(paused);
        }

        /// <summary>
        /// Request an advert from the platform.
        /// </summary>
        public void RequestAd(AdType adType, Action complete, Action<string> failed)
        {
            #region Argument Checking

            // Requests for a type that is pending, loaded or on screen are rejected, so each type
            // follows one request, load and display cycle at a time.
            if (!IsAdOfTypeSupported(adType))
                throw new InvalidOperationException("Advert of type: " + adType + ": is not supported");

            if (IsAdOfTypeRequested(adType))
                throw new InvalidOperationException("Advert of type: " + adType + ": is already being requested");

            if (HasAdOfType(adType))
                throw new InvalidOperationException("Advert of type: " + adType + ": has already been loaded");

            if (DisplayingAdOfType(adType))
                throw new InvalidOperationException("Advert of type: " + adType + ": is already being displayed");

            #endregion

            // Setup the call back action
            requestMap.Add(adType, new PlatformRequestAction(complete, failed));

            // The request is stored before loading because LoadVideoReward can complete
            // synchronously, and CallRequestComplete ignores types that have no stored request.
            switch (adType)
            {
                case AdType.Banner:
                    LoadBanner();
                    break;
                case AdType.Interstitial:
                    LoadInterstitial();
                    break;
                case AdType.VideoReward:
                    LoadVideoReward();
                    break;
                default:
                    throw new NotImplementedException("Advert type: " + adType + ": is not yet implemented");
            }
        }

        /// <summary>
        /// Add defines required for third party integrations or other checks.
        /// </summary>
        private void SetupValidation()
        {
        }

        private void SetupEvents()
        {
            // Adds the SDK's IronSourceEvents component to a new scene object before subscribing
            // to its static events.
            new GameObject().AddComponent<IronSourceEvents>();

            IronSourceEvents.onBannerAdLoadedEvent += OnBannerAdLoaded;
            IronSourceEvents.onBannerAdLoadFailedEvent += OnBannerAdLoadFailed;
            IronSourceEvents.onBannerAdClickedEvent += OnBannerAdClicked;
            IronSourceEvents.onBannerAdScreenPresentedEvent += OnBannerAdScreenPresented;
            IronSourceEvents.onBannerAdScreenDismissedEvent += OnBannerAdScreenDismissed;
            IronSourceEvents.onBannerAdLeftApplicationEvent += OnBannerAdLeftApplication;
            IronSourceEvents.onInterstitialAdReadyEvent += OnInterstitialAdReady;
            IronSourceEvents.onInterstitialAdLoadFailedEvent += OnInterstitialAdLoadFailed;
            IronSourceEvents.onInterstitialAdShowSucceededEvent += OnInterstitialAdShowSucceeded;
            IronSourceEvents.onInterstitialAdShowFailedEvent += OnInterstitialAdShowFailed;
            IronSourceEvents.onInterstitialAdClickedEvent += OnInterstitialAdClicked;
            IronSourceEvents.onInterstitialAdOpenedEvent += OnInterstitialAdOpened;
            IronSourceEvents.onInterstitialAdClosedEvent += OnInterstitialAdClosed;
            IronSourceEvents.onRewardedVideoAdOpenedEvent += OnRewardedVideoAdOpened;
            IronSourceEvents.onRewardedVideoAdClosedEvent += OnRewardedVideoAdClosed;
            IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += OnRewardedVideoAvailabilityChanged;
            IronSourceEvents.onRewardedVideoAdShowFailedEvent += OnRewardedVideoAdShowFailed;
            IronSourceEvents.onRewardedVideoAdClickedEvent += OnRewardedVideoAdClicked;
            IronSourceEvents.onRewardedVideoAdStartedEvent += OnRewardedVideoAdStarted;
            IronSourceEvents.onRewardedVideoAdEndedEvent += OnRewardedVideoAdEnded;
            IronSourceEvents.onRewardedVideoAdRewardedEvent += OnRewardedVideoAdRewarded;
        }

        /// <summary>
        /// Moves a type from requested to loaded, then calls complete and raises availability true;
        /// when no request is pending, as when a reloaded banner finishes loading, it does nothing
        /// and returns false.
        /// </summary>
        private bool CallRequestComplete(AdType adType)
        {
            if (requestMap.TryGetValue(adType, out PlatformRequestAction action))
            {
                // Remove from the requesting map
                requestMap.Remove(adType);

                // Add to the loaded set
                loadedSet.Add(adType);

                // Call complete action without any error
                action.CallComplete();

                // Send out the availability event
                AvailabilityEvent?.Invoke(adType, true);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Drops the pending request and passes on the SDK's error text; the type is not marked as
        /// loaded, so RequestAd can be called again.
        /// </summary>
        private bool CallRequestFailed(AdType adType, string errorMessage)
        {
            if (requestMap.TryGetValue(adType, out PlatformRequestAction action))
            {
                // Remove from the requesting map
                requestMap.Remove(adType);

                // Call failed action with the error
                action.CallFailed(errorMessage);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Ends a display and lets PlatformDisplayAction choose between watched and cancelled;
        /// returns false when no display is pending.
        /// </summary>
        private bool CallDisplayComplete(AdType adType)
        {
            if (displayMap.TryGetValue(adType, out PlatformDisplayAction action))
            {
                // Remove from the display map
                displayMap.Remove(adType);

                // Invoke the action
                action.CallComplete();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Ends a display with the SDK's error instead of a watched or cancelled outcome.
        /// </summary>
        private bool CallDisplayError(AdType adType, string error)
        {
            if (displayMap.TryGetValue(adType, out PlatformDisplayAction action))
            {
                // Remove from the display map
                displayMap.Remove(adType);

                // Invoke the action
                action.CallError(error);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Leaves the entry in displayMap so that a close event arriving afterwards still reports
        /// the advert as watched; a reward arriving after the close finds no entry and returns
        /// false.
        /// </summary>
        private bool CallDisplayReward(string name, double value)
        {
            if (displayMap.TryGetValue(AdType.VideoReward, out PlatformDisplayAction action))
            {
                action.CallRewardGiven(name, value);

                return true;
            }

            return false;
        }

        #region Banner Events

        void OnBannerAdLoaded()
        {
            // banner ad is ready to be presented
            CallRequestComplete(AdType.Banner);
        }

        [Conditional("DEVELOPMENT_BUILD")]
        private void LogError(string method, IronSourceError error)
        {
        }

        void OnBannerAdLoadFailed(IronSourceError error)
        {
            // Add request failed
            CallRequestFailed(AdType.Banner, error.getDescription());
        }

        /// <summary>
        /// Clicks are forwarded whatever the request or display state.
        /// </summary>
        void OnBannerAdClicked()
        {
            // called after a banner ad has been clicked
            ClickedEvent?.Invoke(AdType.Banner);
        }

        void OnBannerAdScreenPresented()
        {
        }

        void OnBannerAdScreenDismissed()
        {
        }

        void OnBannerAdLeftApplication()
        {
        }

        #endregion

        #region Interstitial Events

        void OnInterstitialAdReady()
        {
            // Ad loaded so inform the request
            CallRequestComplete(AdType.Interstitial);
        }

        void OnInterstitialAdLoadFailed(IronSourceError error)
        {
            // Failed to load ad so inform the request
            CallRequestFailed(AdType.Interstitial, error.getDescription());
        }

        void OnInterstitialAdShowSucceeded()
        {
            DisplayingAdOfType(AdType.Interstitial);
        }

        void OnInterstitialAdShowFailed(IronSourceError error)
        {
            // Failed to show ad, call display error response
            CallDisplayError(AdType.Interstitial, error.getDescription());
        }

        void OnInterstitialAdClicked()
        {
            // called after a interstitial has been clicked
            ClickedEvent?.Invoke(AdType.Interstitial);
        }

        void OnInterstitialAdOpened()
        {
        }

        /// <summary>
        /// Interstitials need no reward, so their close always reports watched.
        /// </summary>
        void OnInterstitialAdClosed()
        {
            // Inform the display its had a success
            CallDisplayComplete(AdType.Interstitial);
        }

        #endregion

        #region Rewarded Video Events

        void OnRewardedVideoAdOpened()
        {
            DisplayingAdOfType(AdType.VideoReward);
        }

        /// <summary>
        /// Whether this counts as watched depends on whether OnRewardedVideoAdRewarded ran first.
        /// </summary>
        void OnRewardedVideoAdClosed()
        {
            // Inform the display its had a success
            CallDisplayComplete(AdType.VideoReward);
        }

        /// <summary>
        /// Only a change to available completes a pending request; a change to unavailable is
        /// ignored, and availability with no pending request does nothing.
        /// </summary>
        void OnRewardedVideoAvailabilityChanged(bool available)
        {
            if (available)
            {
                CallRequestComplete(AdType.VideoReward);
            }
        }

        void OnRewardedVideoAdStarted()
        {
        }

        void OnRewardedVideoAdEnded()
        {
        }

        /// <summary>
        /// Records the reward on the current display so that its close is reported as watched
        /// rather than cancelled.
        /// </summary>
        void OnRewardedVideoAdRewarded(IronSourcePlacement placement)
        {
            // Inform the display that a video has successfully been watched
            CallDisplayReward(placement.getRewardName(), placement.getRewardAmount());
        }

        void OnRewardedVideoAdShowFailed(IronSourceError error)
        {
            // Failed to show ad, call display error response
            CallDisplayError(AdType.VideoReward, error.getDescription());
        }

        void OnRewardedVideoAdClicked(IronSourcePlacement placement)
        {
            // called when a rewarded video ad has been clicked
            ClickedEvent?.Invoke(AdType.VideoReward);
        }

        #endregion

        #region Load

        private void ReloadBanner()
        {
            // Only a loaded banner is rebuilt: it is destroyed now and loaded again one frame
            // later; with no banner, the new settings apply at the next RequestAd.
            if (DisplayingAdOfType(AdType.Banner))
            {
                IronSource.Agent.destroyBanner();

                if (bannerReloadCoroutine != null)
                {
                    manager.StopCoroutine(bannerReloadCoroutine);
                }

                bannerReloadCoroutine = manager.StartCoroutine(WaitForBannerReload());
            }
        }

        private IEnumerator WaitForBannerReload()
        {
            // Waits one frame after destroyBanner before loading the replacement.
            yield return null;

            LoadBanner();

            // A new banner shows on load, so one the caller hid is hidden again.
            if (bannerHidden)
            {
                IronSource.Agent.hideBanner();
            }

            // Cleared once the reload finishes so that ReloadBanner only stops a reload that is
            // still running.
            bannerReloadCoroutine = null;
        }

        private void LoadBanner()
        {
            if (string.IsNullOrEmpty(BannerPlacement))
            {
                IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, bannerPosition);
            }
            else
            {
                IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, bannerPosition, BannerPlacement);
            }
        }

        private void LoadInterstitial()
        {
            IronSource.Agent.loadInterstitial();
        }

        /// <summary>
        /// With no placement, the SDK's call without a placement is used.
        /// </summary>
        private void DisplayInterstitial(string placement)
        {
            if (string.IsNullOrEmpty(placement))
            {
                IronSource.Agent.showInterstitial();
            }
            else
            {
                IronSource.Agent.showInterstitial(placement);
            }
        }

        private void LoadVideoReward()
        {
            // If the SDK already holds a video, the request completes at once; otherwise it stays
            // pending until OnRewardedVideoAvailabilityChanged reports true. No load call is made.
            if (IronSource.Agent.isRewardedVideoAvailable())
            {
                CallRequestComplete(AdType.VideoReward);
            }
        }

        private void DisplayVideoReward(string placement)
        {
            if (string.IsNullOrEmpty(placement))
            {
                IronSource.Agent.showRewardedVideo();
            }
            else
            {
                IronSource.Agent.showRewardedVideo(placement);
            }
        }

        #endregion

        /// <summary>
        /// Pairs an onUncapped callback with the cap check that queued it; once the placement
        /// uncaps, Check invokes the callback through CallAction and returns true, which tells
        /// Update to remove the entry.
        /// </summary>
        private class UncappedAction : PlatformAction
        {
            private readonly Action Complete;
            private readonly Func<bool> CheckCap;

            public UncappedAction(Action completeAction, Func<bool> checkCapFunction)
            {
                Complete = completeAction;
                CheckCap = checkCapFunction;
            }

            public bool Check()
            {
                if (!CheckCap())
                {
                    CallAction(Complete, nameof(Check));

                    return true;
                }

                return false;
            }
        }
    }
}
