/*
 * Manages banner ads for page elements. BannerAdsManager keeps one SingleBannerAdManager for each
 * IBannerAdElement, creates it once the application config supplies a banner ad unit, and passes
 * refresh, visibility and removal calls on to it. Each inner manager does nothing until Initialize
 * has run, either at creation or from the outer Initialize. After that it listens to the element's
 * ad events, the feature toggle and background changes, and re-decides whether to load, show, hide
 * or reschedule. Disposing the outer manager disposes every inner manager and the held
 * dependencies.
 */
using System;
using System.Collections.Generic;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Setup;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Ads
{
    public partial class BannerAdsManager : IBannerAdsManager
    {
        #region Fields

        /// <summary>
        /// Keyed by element instance; Dictionary.Add throws if an element is added again while its
        /// earlier entry is still registered.
        /// </summary>
        private readonly Dictionary<IBannerAdElement, SingleBannerAdManager> bannerAdManagers = new Dictionary<IBannerAdElement, SingleBannerAdManager>();
        private readonly IAdsCustomParam adsCustomParam;
        private readonly IAdsMacroService adsMacroService;
        private readonly IAppBackgroundManager appBackgroundManager;
        private readonly AppConfig appConfig;
        private readonly IAppSettings appSettings;
        private readonly InstanceHolder instanceHolder;
        private readonly ISegmentLogger segmentLogger;
        private readonly IUIThreadQueue uiThread;
        /// <summary>
        /// Set by Dispose and checked by AddBannerAd after its await, so a config that arrives late
        /// does not register into a disposed manager.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Passed to every inner manager created afterwards, so elements added after Initialize
        /// start working straight away.
        /// </summary>
        private bool isInitialized;

        #endregion

        #region Ctor

        public BannerAdsManager(IUIThreadQueue uiThread,
                                IAdsCustomParam adsCustomParam,
                                IAppSettings appSettings,
                                IAppBackgroundManager appBackgroundManager,
                                ISegmentLogger segmentLogger,
                                IAdsMacroService adsMacroService,
                                AppConfig appConfig)
        {
            // Each dependency goes through the holder, which returns it for the field; the holder
            // is disposed together with this manager.
            instanceHolder = new InstanceHolder();
            this.uiThread = instanceHolder.Hold(uiThread);
            this.adsCustomParam = instanceHolder.Hold(adsCustomParam);
            this.appSettings = instanceHolder.Hold(appSettings);
            this.appBackgroundManager = instanceHolder.Hold(appBackgroundManager);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            this.adsMacroService = instanceHolder.Hold(adsMacroService);
            this.appConfig = instanceHolder.Hold(appConfig);
        }

        #endregion

        #region IBannerAdsManager Members

        /// <summary>
        /// Async void, so callers cannot await registration; until the config wait completes,
        /// Refresh, SetAdVisibleInApp and Remove find no manager for this element and do nothing.
        /// </summary>
        public async void AddBannerAd(IBannerAdElement bannerAdElement, bool automaticRefresh, IFeature adFeature)
        {
            var applicationConfig = await appConfig.WaitForApplicationConfig();
            var adUnit = applicationConfig.AdsConfig.TagBanner;
            // Checked after the await because this manager or the element may have been disposed
            // while waiting; an empty banner tag means no ad is registered.
            if (disposed || bannerAdElement.IsDisposed || string.IsNullOrEmpty(adUnit)) return;

            var adUnitMacros = adsMacroService.ApplyMacro(adUnit);
            // The duration is built from whole seconds, so a config value of 30 gives a 30-second
            // TimeSpan.
            var bannerAdManager = new SingleBannerAdManager(bannerAdElement,
                                                            adUnitMacros,
                                                            TimeSpan.FromSeconds(applicationConfig.AdsConfig.BannerAdsDurationInSec),
                                                            automaticRefresh,
                                                            adFeature,
                                                            uiThread,
                                                            adsCustomParam,
                                                            appSettings,
                                                            appBackgroundManager,
                                                            segmentLogger,
                                                            isInitialized);
            bannerAdManagers.Add(bannerAdElement, bannerAdManager);
        }

        public void Initialize()
        {
            // Runs once. Inner managers added later receive the flag through their constructor
            // instead of this loop, so each inner Initialize runs at most once.
            if (isInitialized) return;
            isInitialized = true;

            foreach (var bannerAdManager in bannerAdManagers.Values)
            {
                bannerAdManager.Initialize();
            }
        }

        /// <summary>
        /// Unknown elements are ignored; LoadAd applies its own feature, disposal and
        /// initialization checks.
        /// </summary>
        public void RefreshBannerAd(IBannerAdElement bannerAdElement) => GetBannerAdManager(bannerAdElement)?.LoadAd();

        public void RemoveBannerAd(IBannerAdElement bannerAdElement)
        {
            var bannerAdManager = GetBannerAdManager(bannerAdElement);
            // The key is removed even when no manager is found, and the inner Dispose also
            // disposes the element itself.
            bannerAdManagers.Remove(bannerAdElement);
            if (bannerAdManager == null) return;
            bannerAdManager.Dispose();
        }

        public void SetAdVisibleInApp(IBannerAdElement bannerAdElement, bool visible)
        {
            var bannerAdManager = GetBannerAdManager(bannerAdElement);
            // The setter re-evaluates visibility immediately, not just the stored flag.
            if (bannerAdManager != null) bannerAdManager.IsAdVisibleInApp = visible;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Public Methods

        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path does any work; without a finalizer, false leaves everything
            // untouched.
            if (!disposing) return;

            // Set before the loop so any AddBannerAd still waiting for config returns instead of
            // adding to the cleared dictionary.
            disposed = true;
            foreach (var bannerAdManager in bannerAdManagers.Values)
            {
                bannerAdManager.Dispose();
            }
            bannerAdManagers.Clear();
            instanceHolder.Dispose();
        }

        #endregion

        #region Private Methods

        private SingleBannerAdManager GetBannerAdManager(IBannerAdElement bannerAdElement) => bannerAdManagers.TryGetValue(bannerAdElement, out var adManager) ? adManager : null;

        #endregion

        #region SingleBannerAdManager

        private sealed partial class SingleBannerAdManager
        {
            #region Fields

            private readonly TimeSpan adDuration;
            private readonly IFeature adFeature;
            private readonly IAdsCustomParam adsCustomParam;
            private readonly string adUnit;
            private readonly IAppBackgroundManager appBackgroundManager;
            private readonly IAppSettings appSettings;
            private readonly bool automaticRefresh;
            private readonly ISegmentLogger segmentLogger;
            private readonly IUIThreadQueue uiThread;
            /// <summary>
            /// Records that a load request was issued, not that it succeeded; ChangeAdVisibility
            /// uses it to load automatically only the first time.
            /// </summary>
            private bool adLoaded;
            /// <summary>
            /// Set to null on Dispose, which is why ShowAd, HideAd and the refresh checks guard
            /// against null.
            /// </summary>
            private IBannerAdElement bannerAd;
            private bool isAdVisibleInApp;
            private bool isDisposed;
            private bool isInitialized;

            #endregion

            #region Ctor

            public SingleBannerAdManager(IBannerAdElement bannerAdElement,
                                         string adUnit,
                                         TimeSpan adDuration,
                                         bool automaticRefresh,
                                         IFeature adFeature,
                                         IUIThreadQueue uiThread,
                                         IAdsCustomParam adsCustomParam,
                                         IAppSettings appSettings,
                                         IAppBackgroundManager appBackgroundManager,
                                         ISegmentLogger segmentLogger,
                                         bool isInitialized)
            {
                this.uiThread = uiThread;
                this.adsCustomParam = adsCustomParam;
                this.appSettings = appSettings;
                this.appBackgroundManager = appBackgroundManager;
                this.segmentLogger = segmentLogger;
                this.adDuration = adDuration;
                this.adFeature = adFeature;
                this.automaticRefresh = automaticRefresh;
                this.adUnit = adUnit;
                this.isInitialized = isInitialized;

                bannerAd = bannerAdElement;
                // Used when the outer manager was already initialized; otherwise the outer
                // Initialize loop calls this later.
                if (this.isInitialized) Initialize();
            }

            #endregion

            #region Properties

            public bool IsAdVisibleInApp
            {
                // Only the setter is public, so outside code can push visibility but not read it
                // back.
                private get => isAdVisibleInApp;
                set
                {
                    isAdVisibleInApp = value;
                    ChangeAdVisibility();
                }
            }

            #endregion

            #region Public Methods

            public void Dispose()
            {
                // Repeated calls do nothing. The element is owned here: it is unsubscribed and
                // disposed, and any delayed LoadAd still queued is cancelled.
                if (isDisposed) return;
                isDisposed = true;
                adFeature.OnFeatureChanged -= OnAdFeatureChanged;
                appBackgroundManager.IsInBackgroundChanged -= OnIsInBackgroundChanged;
                uiThread.Cancel(LoadAd);
                if (bannerAd != null)
                {
                    bannerAd.OnBannerAdEvent -= OnBannerAdEvent;
                    bannerAd.Dispose();
                    bannerAd = null;
                }
            }

            public void Initialize()
            {
                isInitialized = true;

                // The element gets its ad unit before handlers are attached, and the final
                // ChangeAdVisibility triggers the first load.
                bannerAd.Initialize(adUnit);
                bannerAd.OnBannerAdEvent += OnBannerAdEvent;
                adFeature.OnFeatureChanged += OnAdFeatureChanged;
                appBackgroundManager.IsInBackgroundChanged += OnIsInBackgroundChanged;
                ChangeAdVisibility();
            }

            public void LoadAd()
            {
                // Targeting is rebuilt on every call, so language, channel, operator, tracking id
                // and IP reflect the current state.
                if (!HasAdFeature || isDisposed || !isInitialized) return;

                var customTargeting = new Dictionary<string, string>();
                adsCustomParam.AddLanguage(customTargeting);
                adsCustomParam.AddChannelAndGenre(customTargeting);
                adsCustomParam.AddOperator(customTargeting);
                adsCustomParam.AddAdsTrackingId(customTargeting);
                adsCustomParam.AddIpAddress(customTargeting);
                bannerAd.LoadAd(customTargeting);
                adLoaded = true;
            }

            #endregion

            #region Private Methods

            /// <summary>
            /// All five conditions must hold. For example, an ad that is visible in the app, in the
            /// foreground, with the feature on but automaticRefresh false is not refreshed.
            /// </summary>
            private bool CanRefreshAd => bannerAd != null && IsAdVisibleInApp && IsAppInForeground && HasAdFeature && automaticRefresh;

            private bool HasAdFeature => adFeature.FeatureEnabled;

            private bool IsAppInForeground => bannerAd != null && !appBackgroundManager.IsInBackground;

            /// <summary>
            /// A pending retry is cancelled first so a queued LoadAd cannot run after the
            /// conditions change. Before initialization nothing else happens.
            /// </summary>
            private void ChangeAdVisibility()
            {
                uiThread.Cancel(LoadAd);
                if (!isInitialized) return;

                if (!adLoaded && HasAdFeature) LoadAd();

                if (CanRefreshAd)
                {
                    ShowAd();
                    RefreshAd();
                }
                else if ((!IsAdVisibleInApp && automaticRefresh) || !HasAdFeature)
                {
                    HideAd();
                }
            }

            private void HideAd() => bannerAd?.HideAd();

            private void OnAdFeatureChanged(object sender, EventArgs e) => ChangeAdVisibility();

            private void OnBannerAdEvent(BannerAdEvent bannerAdEvent)
            {
                // Cancels any queued retry so each event starts from a clean schedule.
                uiThread.Cancel(LoadAd);
                switch (bannerAdEvent)
                {
                    case BannerAdEvent.AdLoaded:
                        ShowAd();
                        if (CanRefreshAd) RefreshAd();
                        // An impression is tracked on every successful load, including refreshes.
                        segmentLogger.Track(new LogAdImpressionRecorded(AdType.Banner, segmentLogger.AppsFlyerId));
                        break;
                    case BannerAdEvent.AdFailedToLoad:
                        HideAd();
                        // Retries after 500 ms with fast refresh on, otherwise after 5000 ms;
                        // LoadAd's guards stop the retry if the feature is off or the manager is
                        // disposed.
                        uiThread.PostDelayed(LoadAd, appSettings.BannerAdsFastRefresh ? 500 : 5000);
                        break;
                    case BannerAdEvent.AdOpened:
                        segmentLogger.Track(new LogAdClicked(AdType.Banner, segmentLogger.AppsFlyerId));
                        break;
                    default:
                        // Any event value not handled above throws.
                        throw new ArgumentOutOfRangeException(nameof(bannerAdEvent), bannerAdEvent, null);
                }
            }

            /// <summary>
            /// The bool argument is ignored; IsAppInForeground reads the background state again.
            /// </summary>
            private void OnIsInBackgroundChanged(object sender, bool b) => ChangeAdVisibility();

            private void ShowAd() => bannerAd?.ShowAd();

            #endregion
        }

        #endregion
    }
}
