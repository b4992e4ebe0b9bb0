// Stand-in for the Tapsell rewarded-ad SDK (its C# side, which hands on to the Android plugin).
// No ad network is reached: a request serves an ad for its zone at once, and showing a served ad
// plays it through to the end (open, reward listener with completed and rewarded, close).
using System;
using System.Collections.Generic;

namespace TapsellSDK
{
    public class Tapsell
    {
        static Action<TapsellAdFinishedResult> rewardListener;
        static readonly Dictionary<string, (Action<TapsellAd> onOpen, Action<TapsellAd> onClose)> served = new Dictionary<string, (Action<TapsellAd>, Action<TapsellAd>)>();
        static int adCount;

        public static void Initialize(string key)
        {
        }

        /// <summary>Only one listener is kept: the last one set.</summary>
        public static void SetRewardListener(Action<TapsellAdFinishedResult> listener)
        {
            rewardListener = listener;
        }

        public static void RequestAd(string zoneId, bool isCachingEnabled, Action<TapsellAd> onAdAvailable, Action<string> onNoAdAvailable, Action<TapsellError> onError, Action<string> onNoNetwork, Action<TapsellAd> onExpiring, Action<TapsellAd> onOpen, Action<TapsellAd> onClose)
        {
            adCount++;
            var ad = new TapsellAd { adId = "ad" + adCount, zoneId = zoneId };
            served[ad.adId] = (onOpen, onClose);
            onAdAvailable(ad);
        }

        /// <summary>Plays a served ad once; an ad that was never served, or already shown, does nothing.</summary>
        public static void ShowAd(TapsellAd ad, TapsellShowOptions showOptions)
        {
            if (ad == null || !served.TryGetValue(ad.adId, out var callbacks))
            {
                return;
            }
            served.Remove(ad.adId);
            callbacks.onOpen?.Invoke(ad);
            rewardListener?.Invoke(new TapsellAdFinishedResult { adId = ad.adId, zoneId = ad.zoneId, completed = true, rewarded = true });
            callbacks.onClose?.Invoke(ad);
        }

        /// <summary>Reports a native banner click to the network; there is none here.</summary>
        public static void OnNativeBannerAdClicked(string zoneId, string adId)
        {
        }
    }
}
