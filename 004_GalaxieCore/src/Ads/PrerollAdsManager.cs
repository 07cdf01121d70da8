/*
 * Decides whether a preroll video ad plays before a channel is tuned, and then continues with the
 * caller's action. TryShowTuneAdAndThen reads the preroll tag from the application config and
 * caches it. It skips the ad on the first tune, or when a preroll ended or was skipped within the
 * configured delay. Otherwise it switches the audio session to video playback and hands a targeted
 * ad URL to the IMA manager. The skip and no-tag paths call DoNextStep directly, and the ad path
 * passes it to the IMA manager; DoNextStep logs whether an ad played and runs the stored
 * continuation once. IMA state changes feed Segment tracking and update the preroll timestamp,
 * while the remote-control and back-press handlers simply forward to the IMA manager.
 */
using System;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Setup;
using Stingray.Audio.Session;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Logging;
using Stingray.UI.Utils;

namespace Galaxie.Core.Ads
{
    public class PrerollAdsManager : IPrerollAdsManager
    {
        private readonly InstanceHolder instanceHolder = new InstanceHolder();

        private readonly IAdsMacroService adsMacroService;
        
        private readonly ILogEvents logEvents;
        private readonly IImaManager imaManager;
        /// <summary>
        /// Not readonly because Dispose(bool) disposes it and then sets it to null.
        /// </summary>
        private IAdsCustomParam adsCustomParam;
        private readonly IAppSettings appSettings;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISystemTimeProvider timeProvider;
        private readonly IAudioSession audioSession;
        private readonly AppConfig appConfig;

        /// <summary>
        /// Cached after the first non-null result; while the config has no preroll tag it stays
        /// null and is read again on every tune.
        /// </summary>
        private AdSettings adSettings;
        /// <summary>
        /// MinValue puts the first comparison far outside any delay window.
        /// </summary>
        private DateTime lastPrerollTimeStamp = DateTime.MinValue;
        /// <summary>
        /// Continuation for the pending tune. A new call overwrites it, so if an earlier ad is
        /// still pending, only the latest caller's action runs.
        /// </summary>
        private Action afterAdDelegate;

        public PrerollAdsManager(IAdsMacroService adsMacroService, ILogEvents logEvents, IImaManager imaManager,
            IAdsCustomParam adsCustomParam, IAppSettings appSettings, ISegmentLogger segmentLogger, 
            ISystemTimeProvider timeProvider, IAudioSession audioSession, IFeatureService featureService, AppConfig appConfig)
        {
            this.adsMacroService = instanceHolder.Hold(adsMacroService);
            this.logEvents = instanceHolder.Hold(logEvents);
            this.imaManager = instanceHolder.Hold(imaManager);
            this.adsCustomParam = instanceHolder.Hold(adsCustomParam);
            this.appSettings = instanceHolder.Hold(appSettings);
            this.timeProvider = instanceHolder.Hold(timeProvider);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            this.audioSession = instanceHolder.Hold(audioSession);
            this.appConfig = instanceHolder.Hold(appConfig);
            instanceHolder.Hold(featureService);

            this.imaManager.OnStateChanged += ImaManagerOnStateChanged;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool HandleBackPressed()
        {
            return imaManager.HandleBackPressed();
        }

        public void HandleBecameNoisy()
        {
            imaManager.HandleBecameNoisy();
        }

        public bool HandleRemotePause()
        {
            return imaManager.HandleRemotePause();
        }

        public bool HandleRemotePlay()
        {
            return imaManager.HandleRemotePlay();
        }

        public bool HandleRemoteSkip()
        {
            return imaManager.HandleRemoteSkip();
        }

        public void TryShowTuneAdAndThen(Channel channel, Action afterAd)
        {
            afterAdDelegate = afterAd;

            if (adSettings == null)
            {
                adSettings = GetAdSettings();
            }

            // With no preroll tag configured, the tune continues with no ad and no skip event.
            if (adSettings == null)
            {
                DoNextStep(false);
                return;
            }

            // The targeted URL is built before the skip checks, so it is also built when the ad is
            // then skipped.
            var adTagUrl = CreateUrlWithCustomParams(adSettings.AdTagUrl, channel);

            // An empty last-tuned channel id is treated as the first tune and logged as a START_UP
            // skip.
            if (string.IsNullOrEmpty(appSettings.LastTunedChannelId))
            {
                Logs.Info("Skipping display of PreRoll because it is the first channel tuned.", "stingray_ads");

                segmentLogger.Track(new LogPrerollAdSkipped(PrerollAdSkipReason.START_UP));
                DoNextStep(false);
            }
            else
            {
                // Example: with a 15-minute delay, a preroll that ended 10 minutes ago skips this
                // one, and so does one that ended exactly 15 minutes ago, because the comparison
                // is inclusive. One that ended 20 minutes ago lets the ad play. The
                // DelayBetweenPrerollsDisabled setting lets the ad play regardless.
                if (IsWithinPrerollAdsPeriod(adSettings.DelayBetweenPrerolls) && !appSettings.DelayBetweenPrerollsDisabled)
                {
                    Logs.Info("Skipping display of PreRoll because of preroll ads delay.", "stingray_ads");

                    segmentLogger.Track(new LogPrerollAdSkipped(PrerollAdSkipReason.DELAY_BETWEEN_PREROLL));
                    DoNextStep(false);
                }
                else
                {
                    audioSession.SetupAudioSession(AudioSessionCategory.PLAYBACK_VIDEO);
                    // DoNextStep is the IMA callback and receives whether an ad actually played.
                    imaManager.TryPlayAdAndThen(adTagUrl, DoNextStep);
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                adsCustomParam?.Dispose();
                adsCustomParam = null;
                afterAdDelegate = null;

                imaManager.OnStateChanged -= ImaManagerOnStateChanged;
            }
        }

        /// <summary>
        /// Uses the tuned channel for channel and genre targeting, then lets adsCustomParam add the
        /// parameters to the tag URL.
        /// </summary>
        private string CreateUrlWithCustomParams(string originalUrl, Channel channel)
        {
            var customParams = new System.Collections.Generic.Dictionary<string, string>();
            adsCustomParam.AddChannelAndGenre(channel, customParams);
            adsCustomParam.AddOperator(customParams);
            adsCustomParam.AddLanguage(customParams);
            adsCustomParam.AddAdsTrackingId(customParams);
            adsCustomParam.AddIpAddress(customParams);

            return adsCustomParam.CreateNewUrlWithCustomTargetingParameters(originalUrl, customParams);
        }

        private void DoNextStep(bool adPlayed)
        {
            logEvents.MakeSimpleLogEvent("PrerollAds", new System.Collections.Generic.List<ILogEventItem>
                    {
                        new LogEventStringItem("played", adPlayed.ToString())
                    });

            // The continuation is copied and cleared before it runs. A continuation that starts
            // another tune keeps its new delegate, and a repeated DoNextStep call finds nothing to
            // run.
            var delegateToCall = afterAdDelegate;
            afterAdDelegate = null;
            delegateToCall?.Invoke();
        }

        private AdSettings GetAdSettings()
        {
            // Reads the config synchronously. The delay is converted from minutes, so 15 becomes a
            // 15-minute TimeSpan.
            var adsConfig = appConfig.ApplicationConfig.AdsConfig;
            
            var adTagUrl = adsConfig.TagPreroll;
            if (!string.IsNullOrEmpty(adTagUrl))
            {
                adTagUrl = adsMacroService.ApplyMacro(adTagUrl);
                var delayBetweenPrerolls = TimeSpan.FromMinutes(adsConfig.DelayBetweenPrerollInMin);

                return new AdSettings {AdTagUrl = adTagUrl, DelayBetweenPrerolls = delayBetweenPrerolls};
            }

            return null;
        }

        /// <summary>
        /// Skipped and Completed both start the delay window, and Started records two events; every
        /// other state is ignored.
        /// </summary>
        private void ImaManagerOnStateChanged(ImaManagerState state)
        {
            switch (state)
            {
                case ImaManagerState.Skipped:
                    SavePrerollTimeStamp();
                    break;
                case ImaManagerState.NothingToPlay:
                    segmentLogger.Track(new LogPrerollAdSkipped(PrerollAdSkipReason.NO_ADS));
                    break;
                case ImaManagerState.Started:
                    segmentLogger.Track(new LogPrerollAdStarted());
                    segmentLogger.Track(new LogAdImpressionRecorded(AdType.PREROLL, segmentLogger.AppsFlyerId));
                    break;
                case ImaManagerState.Completed:
                    SavePrerollTimeStamp();
                    segmentLogger.Track(new LogPrerollAdCompleted());
                    break;
                case ImaManagerState.Clicked:
                    segmentLogger.Track(new LogAdClicked(AdType.PREROLL, segmentLogger.AppsFlyerId));
                    break;
                case ImaManagerState.Preparing:
                case ImaManagerState.Ready:
                case ImaManagerState.Starting:
                case ImaManagerState.AboutToStart:
                case ImaManagerState.Finished:
                default:
                    break;
            }
        }

        private bool IsWithinPrerollAdsPeriod(TimeSpan prerollDelay)
        {
            return timeProvider.Now() - lastPrerollTimeStamp <= prerollDelay;
        }

        private void SavePrerollTimeStamp()
        {
            lastPrerollTimeStamp = timeProvider.Now();
        }
        
        private class AdSettings
        {
            public string AdTagUrl { get; set; }
            public TimeSpan DelayBetweenPrerolls { get; set; }
        }
    }
}
