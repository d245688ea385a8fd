using System;

namespace DallaVo.Utilities.Adverts
{
    /// <summary>
    /// An advert network: requests, shows, hides and caps adverts of each type.
    /// </summary>
    public interface IAdvertPlatform
    {
        /// <summary>
        /// Has true once the platform has been initialised.
        /// </summary>
        bool Initialised { get; }

        /// <summary>
        /// Has true if the device is in a GDPR region, false if not and null if unknown.
        /// </summary>
        bool? GdprApplicable { get; }

        /// <summary>
        /// A flag indicating that the user declared that they are under GDPR age restrictions.
        /// </summary>
        bool GdprAgeConfirmed { get; set; }

        /// <summary>
        /// Has true if the user has given consent for GDPR ad info to be collected, false if not.
        /// </summary>
        bool GdprConsentGiven { get; set; }

        string BannerPlacement { get; set; }

        void RequestGdprConsent(Action onComplete);

        /// <summary>
        /// Set the user id passed to the advert network.
        /// </summary>
        void SetUserId(string userId);

        /// <summary>
        /// The position on the screen that the banner should display.
        /// </summary>
        BannerPosition BannerPosition { get; set; }

        void AddTestDevice(AdTestDeviceType type, string deviceId);

        /// <summary>
        /// Disable the banner and allow a new one to be loaded.
        /// </summary>
        void CloseAd(AdType adType);

        /// <summary>
        /// Make the ad visible to the user.
        /// </summary>
        void DisplayAd(AdType adType, Action adFullyWatched, Action userCancelled,
            Action<string> completionError, Action<string, double> rewardGiven = null, string placement = null);

        /// <summary>
        /// Check whether an advert is currently being displayed.
        /// </summary>
        bool DisplayingAdOfType(AdType adType);

        /// <summary>
        /// Check whether an advert is available.
        /// </summary>
        bool HasAdOfType(AdType adType);

        /// <summary>
        /// Check whether the advert network is currently capping adverts.
        /// </summary>
        bool IsAdOfTypeCapped(AdType adType, string placement = null, Action onUncapped = null);

        /// <summary>
        /// Hide the given kind of advert on the device.
        /// </summary>
        void HideAd(AdType adType, bool hidden = true);

        /// <summary>
        /// Check whether an advert is currently being hidden.
        /// </summary>
        bool HidingAdOfType(AdType adType);

        /// <summary>
        /// Initialise the platform, do this immediately.
        /// </summary>
        bool Initialise(AdvertManager advertManager, string appKey, string securityToken = "", string bannerId = "",
            string interstitialId = "", string rewardedId = "", Action<bool> onInitialised = null);

        /// <summary>
        /// Check whether an advert has being requested.
        /// </summary>
        bool IsAdOfTypeRequested(AdType adType);

        /// <summary>
        /// Check whether an advert of the given kind is supported on the platform.
        /// </summary>
        bool IsAdOfTypeSupported(AdType adType);

        void Update();

        /// <summary>
        /// Invoked by the platform when an advert has been clicked.
        /// </summary>
        event Action<AdType> ClickedEvent;

        /// <summary>
        /// Invoked by the platform when an adverts availability changes.
        /// </summary>
        event Action<AdType, bool> AvailabilityEvent;

        void OnApplicationPause(bool paused);

        /// <summary>
        /// Request an advert from the platform.
        /// </summary>
        void RequestAd(AdType adType, Action complete, Action<string> failed);
    }
}
