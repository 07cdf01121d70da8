using System;
using System.Collections.Generic;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// What the platform reports about a full-screen ad.
    /// </summary>
    public enum InterstitialAdEvent
    {
        AdReceived,
        AdStarted,
        AdClicked,
        AdClosed,
        AdFailedToLoad,
        AdFailed = AdFailedToLoad
    }

    /// <summary>
    /// The platform side of full-screen ads: Initialize with the ad unit before LoadAd and ShowAd.
    /// </summary>
    public interface IInterstitialAdsNative : IDisposable
    {
        event Action<InterstitialAdEvent> OnInterstitialAdEvent;

        void Initialize(string adUnit, IDictionary<string, string> customParams);

        void LoadAd();

        void RefreshCustomParams(IDictionary<string, string> customParams);

        void ShowAd();
    }
}
