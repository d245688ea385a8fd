/*
 * Walks the project's UI data nodes and advert platform through one scripted session and prints
 * each result. Components made with GameObject.AddComponent are only queued with UnityHost, so
 * their serialized fields are filled with UnityHost.SetSerializedField before the first
 * UnityHost.PlayFrame sends Awake and Update. The ad network's side is played by invoking
 * IronSourceEvents' static delegates and setting IronSource.Agent's availability and capped
 * placements, and ShowSdkCalls prints the agent calls made since its previous print.
 */
using System;
using System.Reflection;
using DallaVo.Localisation;
using DallaVo.Ui;
using DallaVo.Utilities.Adverts;
using UnityEngine;

namespace DallaVo.Example
{
    /// <summary>
    /// Plays Unity (scene, serializer, frames) and the ad network (the SDK's events) for the
    /// project's scripts, and prints what each job gives.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Index in IronSource.Agent.Calls of the first call not yet printed; ShowSdkCalls moves it
        /// to the end, so each call is printed once.
        /// </summary>
        private static int sdkCallsShown;

        public static void Main()
        {
            Console.WriteLine("== UI data");
            UiDataStorageNodeIntegerValue lives = Node<UiDataStorageNodeIntegerValue>("lives", 3);
            Console.WriteLine("value node: " + lives.AssignedValue);
            lives.Override(5);
            Console.WriteLine("overridden: " + lives.AssignedValue);
            lives.CancelOverride();
            Console.WriteLine("cancelled:  " + lives.AssignedValue);

            Application.productName = "Dalla Game";
            ILocalisationConverter english = new EnglishConverter();
            foreach (IUiDataStorageTextSubstitution node in new IUiDataStorageTextSubstitution[]
            {
                Node<UiDataStorageNodeStringValue>("player", "Ann"),
                Node<UiDataStorageNodeLocalisationValue>("title", new LocalisationString("menu.title")),
                Node<UiDataStorageNodeConstantStringValue>("app", UiDataStorageNodeConstantStringValue.ConstantValue.ApplicationName),
            })
            {
                // Initialise comes before AssignedText is read; for the localisation node it
                // reaches EnglishConverter.Convert, which indexes its dictionary, so a key missing
                // from that table throws KeyNotFoundException.
                node.Initialise(english);
                Console.WriteLine("substitution {" + node.SubstitutionIdentifier + "} -> " + node.Format(node.AssignedText));
            }

            FieldInfo textField = typeof(TitleLabel).GetField("text");
            // GetCustomAttribute gives null when the field has no filter attribute, and reading
            // TypeList would then throw.
            foreach (Type allowed in textField.GetCustomAttribute<UiDataStorageNodeFilterAttribute>().TypeList)
            {
                Console.WriteLine("filter allows: " + allowed.Name);
            }

            FontGroup fonts = new FontGroup();
            // Sizes are given in ascending order, 12, 24 and 48; the probes fall under the
            // smallest, on an exact size, between two sizes and over the largest.
            UnityHost.SetSerializedField(fonts, "fontsBySize", new[] { new Font { fontSize = 12 }, new Font { fontSize = 24 }, new Font { fontSize = 48 } });
            foreach (int size in new[] { 10, 24, 30, 60 })
            {
                Console.WriteLine("best font for size " + size + ": " + fonts.GetBestFontForSize(size).fontSize);
            }

            Console.WriteLine("== Adverts");
            // The manager is only queued here, so appKey must be set before the PlayFrame below,
            // whose Awake passes it to platform.Initialise.
            AdvertManager manager = new GameObject().AddComponent<AdvertManager>();
            UnityHost.SetSerializedField(manager, "appKey", "example-app-key");
            UnityHost.PlayFrame();
            IAdvertPlatform platform = manager.Platform;
            Console.WriteLine("initialised: " + platform.Initialised);
            ShowSdkCalls();

            platform.RequestAd(AdType.Interstitial, () => Console.WriteLine("interstitial loaded"), Console.WriteLine);
            // Invoking the static delegate plays the network's answer to the load; it is null, and
            // the call throws, unless something subscribed to it.
            IronSourceEvents.onInterstitialAdReadyEvent();
            platform.DisplayAd(AdType.Interstitial, () => Console.WriteLine("interstitial watched"), null, Console.WriteLine);
            IronSourceEvents.onInterstitialAdClosedEvent();
            ShowSdkCalls();

            // Marking a video available before the request lets it load without an availability
            // event, as the advert tests expect.
            IronSource.Agent.RewardedVideoAvailable = true;
            platform.RequestAd(AdType.VideoReward, () => Console.WriteLine("rewarded video loaded"), Console.WriteLine);
            platform.DisplayAd(AdType.VideoReward, () => Console.WriteLine("rewarded video watched"), null, Console.WriteLine,
                (name, amount) => Console.WriteLine("reward: " + amount + " " + name), "level-end");
            // The reward comes before the close; the tests expect that order to count as watched,
            // while a close with no reward counts as cancelled.
            IronSourceEvents.onRewardedVideoAdRewardedEvent(new IronSourcePlacement("coins", 50));
            IronSourceEvents.onRewardedVideoAdClosedEvent();
            ShowSdkCalls();

            platform.RequestAd(AdType.Banner, () => Console.WriteLine("banner loaded"), Console.WriteLine);
            IronSourceEvents.onBannerAdLoadedEvent();
            platform.BannerPosition = BannerPosition.Top;
            Console.WriteLine("banner moved to the top; next frame:");
            // The tests expect the banner destroyed at once on a position change and loaded again
            // only on the next frame, which this PlayFrame reaches through AdvertManager.Update.
            UnityHost.PlayFrame();
            platform.HideAd(AdType.Banner);
            platform.HideAd(AdType.Banner, false);
            ShowSdkCalls();

            IronSource.Agent.CappedPlacements.Add("daily-bonus");
            // The callback stays held while daily-bonus is in CappedPlacements; the tests expect
            // it to run once, on the first frame after the cap lifts.
            Console.WriteLine("daily-bonus capped: " + platform.IsAdOfTypeCapped(AdType.VideoReward, "daily-bonus",
                () => Console.WriteLine("daily-bonus uncapped")));
            UnityHost.PlayFrame();
            IronSource.Agent.CappedPlacements.Remove("daily-bonus");
            Console.WriteLine("cap lifted; next frame:");
            UnityHost.PlayFrame();

            platform.GdprConsentGiven = true;
            platform.SetUserId("player-42");
            ShowSdkCalls();
        }

        /// <summary>
        /// SetSerializedField walks base types, so identifier is found on UiDataStorageNode; the
        /// boxed value must fit the type of the value field or FieldInfo.SetValue throws.
        /// </summary>
        private static TNode Node<TNode>(string identifier, object value) where TNode : UiDataStorageNode, new()
        {
            TNode node = new GameObject().AddComponent<TNode>();
            UnityHost.SetSerializedField(node, "identifier", identifier);
            UnityHost.SetSerializedField(node, "value", value);

            return node;
        }

        private static void ShowSdkCalls()
        {
            for (; sdkCallsShown < IronSource.Agent.Calls.Count; sdkCallsShown++)
            {
                Console.WriteLine("  SDK: " + IronSource.Agent.Calls[sdkCallsShown]);
            }
        }
    }
}
