/*
 * Drives a native interstitial ad. Initialize waits for the application config, expands the banner
 * tag with macros and targeting parameters, configures the native ad and preloads one. ShowAd asks
 * the native layer to show only while the feature is enabled and enough minutes have passed since
 * the last ad was closed. Native events keep an ad loaded. A close records the time and loads the
 * next ad, and a load failure retries three minutes later through the UI thread queue. A feature
 * change cancels any pending retry and loads again.
 */
using System;
using System.Collections.Generic;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Ads.Vast;
using Galaxie.Core.Features;
using Galaxie.Core.Setup;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Ads
{
    public class InterstitialAdsManager : IInterstitialAdsManager
    {
        /// <summary>
        /// 180,000 ms is three minutes.
        /// </summary>
        private const int RETRY_DELAY_MS = 180_000;

        private readonly IAdsCustomParam adsCustomParam;
        private readonly IAdsMacroService adsMacroService;
        private readonly AppConfig appConfig;
        private readonly InstanceHolder instanceHolder;
        private readonly IInterstitialAdsNative interstitialAd;
        private readonly InterstitialAdsFeature interstitialAdsFeature;
        private readonly ISegmentLogger segmentLogger;
        private readonly IUIThreadQueue uiThread;

        /// <summary>
        /// Remains 0 until the config has been read, and with 0 the delay check in ShowAd passes on
        /// every call.
        /// </summary>
        private long delayInMin = 0;
        private bool isInitialized;
        /// <summary>
        /// MinValue makes the first delay check pass whatever the configured delay is.
        /// </summary>
        private DateTime lastAdTime = DateTime.MinValue;

        public InterstitialAdsManager(IAdsMacroService adsMacroService, IFeatureService featureService, IAdsCustomParam adsCustomParam
            , ISegmentLogger segmentLogger, IUIThreadQueue uiThread, IInterstitialAdsNative interstitialAd, AppConfig appConfig)
        {
            instanceHolder = new InstanceHolder();
            this.adsMacroService = instanceHolder.Hold(adsMacroService);
            this.adsCustomParam = instanceHolder.Hold(adsCustomParam);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            this.uiThread = instanceHolder.Hold(uiThread);
            this.interstitialAd = instanceHolder.Hold(interstitialAd);
            this.appConfig = instanceHolder.Hold(appConfig);
            interstitialAdsFeature = featureService.GetFeature<InterstitialAdsFeature>();
        }

        /// <summary>
        /// As async void, it cannot be awaited by callers. isInitialized is set before the await,
        /// so a second call made during the wait returns at once.
        /// </summary>
        public async void Initialize()
        {
            if (isInitialized)
            {
                return;
            }

            isInitialized = true;

            var applicationConfig = await appConfig.WaitForApplicationConfig();
            if (string.IsNullOrEmpty(applicationConfig.AdsConfig.TagBanner))
            {
                // With an empty banner tag the method stops here, with no native setup, no event
                // subscriptions and no preload.
                return;
            }
            
            var adUrl = adsMacroService.ApplyMacro(applicationConfig.AdsConfig.TagBanner);

            delayInMin = applicationConfig.AdsConfig.DelayBetweenInterstitialAdInMin;

            interstitialAd.Initialize(adUrl, GetCustomParams());

            // Subscribed only after native initialization, so no events reach the handlers
            // earlier.
            interstitialAd.OnInterstitialAdEvent += OnInterstitialAdEvent;
            interstitialAdsFeature.OnFeatureChanged += OnInterstitialAdsFeatureChanged;
            LoadAd();
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Refresh()
        {
            // Rebuilds the targeting parameters from their current sources and pushes them to the
            // native ad.
            interstitialAd?.RefreshCustomParams(GetCustomParams());
        }

        public void ShowAd()
        {
            if (!interstitialAdsFeature.FeatureEnabled) return;

            // Check delay time has passed since last ad
            if ((DateTime.Now - lastAdTime).TotalMinutes >= delayInMin && isInitialized)
            {
                interstitialAd.ShowAd();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancels a pending failure retry so LoadAd does not run after disposal.
                uiThread.Cancel(LoadAd);
                interstitialAd.OnInterstitialAdEvent -= OnInterstitialAdEvent;
                interstitialAdsFeature.OnFeatureChanged -= OnInterstitialAdsFeatureChanged;

                instanceHolder.Dispose();
            }
        }
        
        /// <summary>
        /// Builds a fresh dictionary on each call, filled in turn by the five adsCustomParam
        /// helpers.
        /// </summary>
        private IDictionary<string, string> GetCustomParams()
        {
            var customParams = new Dictionary<string, string>();
            adsCustomParam.AddLanguage(customParams);
            adsCustomParam.AddChannelAndGenre(customParams);
            adsCustomParam.AddOperator(customParams);
            adsCustomParam.AddAdsTrackingId(customParams);
            adsCustomParam.AddIpAddress(customParams);

            return customParams;
        }

        private void LoadAd()
        {
            // Also serves as the guard for delayed retries, which may fire after the feature has
            // been turned off.
            if (!interstitialAdsFeature.FeatureEnabled || !isInitialized)
            {
                return;
            }

            interstitialAd.LoadAd();
        }

        private void OnInterstitialAdEvent(InterstitialAdEvent adEvent)
        {
            switch (adEvent)
            {
                case InterstitialAdEvent.AdStarted:
                    segmentLogger.Track(new LogAdImpressionRecorded(AdType.INTERSTITIAL, segmentLogger.AppsFlyerId));
                    break;
                case InterstitialAdEvent.AdFailedToLoad:
                    uiThread.PostDelayed(LoadAd, RETRY_DELAY_MS);
                    break;
                case InterstitialAdEvent.AdClosed:
                    // The delay window is measured from when the ad closes, not from when it
                    // started.
                    lastAdTime = DateTime.Now;
                    LoadAd();
                    break;
                default:
                    // Any other event value throws on whatever thread raised the event.
                    throw new ArgumentOutOfRangeException(nameof(adEvent), adEvent, null);
            }
        }

        private void OnInterstitialAdsFeatureChanged(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }

            // Cancels the pending retry first so a later retry cannot load a second ad; if the
            // feature is now off, LoadAd returns without loading.
            uiThread.Cancel(LoadAd);
            LoadAd();
        }
    }
}
