/*
 * Wraps a Google Ad Manager interstitial: Initialize creates it with its ad unit and stores custom
 * targeting, LoadAd builds a request from whatever targeting is stored at that moment, and ShowAd
 * displays it only once it has loaded. RefreshCustomParams swaps the targeting used by later loads
 * without reloading. SDK callbacks reach OnInterstitialAdEvent through a nested listener.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Galaxie.Core.Ads;
using Stingray.UI.Android.API;
using Stingray.UI.Property.Interface.Implementor;
using Stingray.UI.Utils;

namespace SylaTor.Ads
{
    public class InterstitialAdAndroid : IInterstitialAdsNative
    {
        private readonly AndroidApplicationContext context;
        private readonly InstanceHolder instanceHolder;
        private IDictionary<string, string> customParameters;
        private PublisherInterstitialAd interstitialAd;

        public InterstitialAdAndroid(AndroidApplicationContext context)
        {
            instanceHolder = new InstanceHolder();
            this.context = instanceHolder.Hold(context);
        }

        public event Action<InterstitialAdEvent> OnInterstitialAdEvent;

        public void Dispose()
        {
            if (interstitialAd != null)
            {
                // Nulling makes ShowAd a no-op after disposal and keeps a second Dispose from
                // touching the released ad.
                interstitialAd.Dispose();
                interstitialAd = null;
            }

            instanceHolder.Dispose();
        }

        public void Initialize(string adUnit, IDictionary<string, string> customParams)
        {
            interstitialAd = new PublisherInterstitialAd(context)
            {
                AdUnitId = adUnit,
                AdListener = new InterstitialAdListener(this)
            };

            // Only stored here; no request is made until LoadAd.
            customParameters = customParams;
        }

        public void LoadAd()
        {
            using (var builder = new PublisherAdRequest.Builder())
            {
                // Null targeting gives a plain request with no custom key-values.
                if (customParameters != null)
                {
                    foreach (var (key, value) in customParameters)
                    {
                        builder.AddCustomTargeting(key, value);
                    }
                }

                var request = builder.Build();
                interstitialAd.LoadAd(request);
            }
        }

        public void RefreshCustomParams(IDictionary<string, string> customParams) => customParameters = customParams;

        public void ShowAd()
        {
            // Before Initialize or before the ad has loaded, this silently does nothing rather
            // than throwing.
            if (interstitialAd != null && interstitialAd.IsLoaded)
            {
                interstitialAd.Show();
            }
        }

        private class InterstitialAdListener : AdListener
        {
            private readonly InterstitialAdAndroid interstitialAdAndroid;

            public InterstitialAdListener(InterstitialAdAndroid interstitialAdAndroid)
            {
                this.interstitialAdAndroid = interstitialAdAndroid;
            }

            public override void OnAdClicked()
            {
                interstitialAdAndroid.OnInterstitialAdEvent?.Invoke(InterstitialAdEvent.AdClicked);
            }

            public override void OnAdClosed()
            {
                interstitialAdAndroid.OnInterstitialAdEvent?.Invoke(InterstitialAdEvent.AdClosed);
            }

            /// <summary>
            /// The error code is dropped; listeners only see AdFailed.
            /// </summary>
            public override void OnAdFailedToLoad(int errorCode)
            {
                interstitialAdAndroid.OnInterstitialAdEvent?.Invoke(InterstitialAdEvent.AdFailed);
            }

            public override void OnAdOpened()
            {
                // Opening the full-screen ad is reported as AdReceived.
                interstitialAdAndroid.OnInterstitialAdEvent?.Invoke(InterstitialAdEvent.AdReceived);
            }
        }


    }
}
