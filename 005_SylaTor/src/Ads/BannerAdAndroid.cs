/*
 * Wraps a Google Ad Manager banner view for the UI property layer: Initialize builds the view
 * hidden and adds it to the native container behind Element, LoadAd requests an ad with optional
 * custom targeting, and ShowAd and HideAd resume or pause the view while toggling its visibility.
 * Load results come back through a nested listener that turns SDK callbacks into BannerAdEvent
 * values on OnBannerAdEvent. Element and BannerSize must be set before Initialize, and Initialize
 * must run before LoadAd, ShowAd or HideAd, since those use the view it creates.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Galaxie.Core.Ads;
using Galaxie.Core.Page.Component;
using Stingray.UI.Android.API;
using Stingray.UI.Property.Interface;
using Stingray.UI.Property.Interface.Implementor;
using Stingray.UI.Utils;
using Stingray.UI.Graphic;
using AndroidView = Android.Views.View;
using AndroidViewGroup = Android.Views.ViewGroup;
using AndroidPaint = Android.Graphics.Paint;
using AndroidLayerType = Android.Views.LayerType;
using AndroidViewStates = Android.Views.ViewStates;

namespace SylaTor.Ads
{
    public class BannerAdAndroid : IBannerAdPropertyImp
    {
        private readonly AndroidApplicationContext context;
        private readonly InstanceHolder instanceHolder;
        private PublisherAdView adView;

        public BannerAdAndroid(AndroidApplicationContext context)
        {
            instanceHolder = new InstanceHolder();
            // The context is kept through the holder, which is disposed together with this object.
            this.context = instanceHolder.Hold(context);
        }

        public bool IsDisposed { get; private set; }

        public BannerAdType BannerAdType { get; set; }
        public Size BannerSize { get; set; }
        public INativeProperty Element { get; set; }

        public event Action<BannerAdEvent> OnBannerAdEvent;

        public void Dispose()
        {
            // The view is detached from its container before being destroyed; nulling it lets a
            // second Dispose skip this block.
            if (adView != null)
            {
                NativeView?.RemoveView(adView);
                adView.Destroy();
                adView.Dispose();
                adView = null;
            }

            instanceHolder.Dispose();
            IsDisposed = true;
        }

        public void HideAd()
        {
            adView.Pause();
            adView.Visibility = AndroidViewStates.Gone;
        }

        public void Initialize(string adUnit)
        {
            adView = new PublisherAdView(context)
            {
                AdUnitId = adUnit,
                AdListener = new BannerAdListener(this),
                Visibility = AndroidViewStates.Gone
            };

            // With manual impressions, a loaded ad is only counted when ShowAd calls
            // RecordManualImpression, not while it sits loaded but hidden.
            adView.SetManualImpressionsEnabled(true);
            // Width and height are truncated to whole units, e.g. a size of 320.7 by 50.2 becomes
            // 320 by 50.
            adView.SetAdSizes(new AdSize((int)BannerSize.Width, (int)BannerSize.Height));
            adView.SetLayerType(AndroidLayerType.Hardware, null);
            NativeView.AddView(adView);
        }

        public void LoadAd(IDictionary<string, string> customParams)
        {
            using (var builder = new PublisherAdRequest.Builder())
            {
                // Null parameters give a plain request with no custom key-values.
                if (customParams != null)
                {
                    foreach (var (key, value) in customParams)
                    {
                        builder.AddCustomTargeting(key, value);
                    }
                }

                var request = builder.Build();
                adView.LoadAd(request);
            }
        }

        public void ShowAd()
        {
            adView.Resume();
            adView.Visibility = AndroidViewStates.Visible;
            adView.RecordManualImpression();
        }

        /// <summary>
        /// Explicit cast: a native element that is not a ViewGroup throws here.
        /// </summary>
        private AndroidViewGroup NativeView => (AndroidViewGroup)Element.NativeElement;

        private class BannerAdListener : AdListener
        {
            private readonly BannerAdAndroid bannerAdAndroid;

            public BannerAdListener(BannerAdAndroid bannerAdAndroid)
            {
                this.bannerAdAndroid = bannerAdAndroid;
            }

            /// <summary>
            /// The error code is dropped; listeners only learn that loading failed.
            /// </summary>
            public override void OnAdFailedToLoad(int errorCode)
            {
                bannerAdAndroid.OnBannerAdEvent?.Invoke(BannerAdEvent.AdFailed);
            }

            public override void OnAdLoaded()
            {
                bannerAdAndroid.OnBannerAdEvent?.Invoke(BannerAdEvent.AdLoaded);
            }

            public override void OnAdOpened()
            {
                bannerAdAndroid.OnBannerAdEvent?.Invoke(BannerAdEvent.AdOpened);
            }
        }
    }
}
