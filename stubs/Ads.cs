// Stand-ins for the two ad services, Unity Ads (UnityEngine.Advertisements) and AdMob
// (GoogleMobileAds.Api). They are not rebuilt: each call is printed, no ad is ever ready or
// loaded, and only a test's own call (MakeReady, Loaded, FailedToLoad, Rewarded) changes that.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static readonly Dictionary<string, ShowResult> ready = new Dictionary<string, ShowResult>();

        public static bool IsReady(string placementId) => ready.ContainsKey(placementId);

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            bool wasReady = ready.TryGetValue(placementId, out ShowResult result);
            ready.Remove(placementId);
            Engine.Print("Unity Ads: show " + placementId + (wasReady ? " -> " + result : " -> not ready"));
            showOptions?.resultCallback?.Invoke(result);
        }

        /// <summary>
        /// A test's own call: an ad is ready at the placement, and its showing will end so.
        /// </summary>
        public static void MakeReady(string placementId, ShowResult result) => ready[placementId] = result;
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        bool loaded;

        public static RewardBasedVideoAd Instance => instance ?? (instance = new RewardBasedVideoAd());

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public event EventHandler<Reward> OnAdRewarded;

        /// <summary>
        /// The request is only printed; no answer comes inside this call.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId) => Engine.Print("AdMob: rewarded video requested for " + adUnitId);

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Engine.Print("AdMob: rewarded video shown");
            loaded = false;
        }

        /// <summary>
        /// A test's own call: the network answers that a video has loaded.
        /// </summary>
        public void Loaded() => loaded = true;

        /// <summary>
        /// A test's own call: the network answers that the request failed.
        /// </summary>
        public void FailedToLoad(string message) => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });

        /// <summary>
        /// A test's own call: the shown video was watched to its end and earns its reward.
        /// </summary>
        public void Rewarded() => OnAdRewarded?.Invoke(this, new Reward());

        internal static void Reset() => instance = null;
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Top,
        Bottom,
        BottomRight
    }

    public class BannerView
    {
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.position = position;

        public void LoadAd(AdRequest request) => Engine.Print("AdMob: banner requested at " + position);

        public void Destroy() => Engine.Print("AdMob: banner at " + position + " removed");
    }
}
