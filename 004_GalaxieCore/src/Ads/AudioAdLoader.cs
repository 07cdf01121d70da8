/*
 * Loads a real audio ad into an ad track when the player reaches that track, and reports playback
 * progress for that ad. A binding on the player info watches CurrentTrack and CurrentTime. When
 * the track changes to an ad that is not ready yet, LoadAd fetches a VAST ad from the configured
 * tag URL, with macros and custom parameters applied and a 5-second timeout. It copies the media
 * link, duration and companion info onto the track and starts tracking. Time changes go to the
 * tracker sender while an ad is current, and one final update is sent when the track changes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Ads.Tracker;
using Galaxie.Core.Ads.Vast;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Logging;
using Stingray.UI.Utils;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Ads
{
    public sealed class AudioAdLoader : IDisposable
    {
        // Constructor params
        private readonly AudioAdsFeature adFeature;
        private readonly IAdsCustomParam adsCustomParam;
        private readonly IAudioAdTrackerSender audioAdTrackerSender;
        private readonly ILineupManager lineupManager;
        private readonly INetworkTestsSettings networkTestsSettings;
        private readonly IPlayerInfo playerInfo;
        private readonly IVastParser vastParser;
        private readonly IAdsMacroService adsMacroService;
        private readonly AppConfig appConfig;

        // Private fields
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        /// <summary>
        /// The binding is held in instanceHolder, so disposing the loader also releases the player
        /// subscriptions.
        /// </summary>
        private readonly Binding playerInfoBinding = new Binding();

        // Data
        private TunableTrack currentTrack;
        /// <summary>
        /// This is set only by StartTracking and cleared by StopTracking, and TrackingUpdate sends
        /// nothing while it is null.
        /// </summary>
        private VastAd currentVastAd;

        public AudioAdLoader(
            IVastParser vastParser,
            IPlayerInfo playerInfo,
            IAudioAdTrackerSender audioAdTrackerSender,
            ILineupManager lineupManager,
            IFeatureService featureService,
            INetworkTestsSettings networkTestsSettings,
            IAdsCustomParam adsCustomParam,
            IAdsMacroService adsMacroService,
            AppConfig appConfig)
        {
            this.vastParser = instanceHolder.Hold(vastParser);
            this.playerInfo = instanceHolder.Hold(playerInfo);
            this.audioAdTrackerSender = instanceHolder.Hold(audioAdTrackerSender);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.networkTestsSettings = instanceHolder.Hold(networkTestsSettings);
            this.adsCustomParam = instanceHolder.Hold(adsCustomParam);
            this.adsMacroService = instanceHolder.Hold(adsMacroService);
            this.appConfig = instanceHolder.Hold(appConfig);
            // featureService is held only so it is disposed with the loader; the feature itself is
            // read once below.
            instanceHolder.Hold(featureService);
            instanceHolder.Hold(playerInfoBinding);

            adFeature = featureService.GetFeature<AudioAdsFeature>();

            SetupBinding();
        }

        public void Dispose()
        {
            instanceHolder.Dispose();
            currentVastAd = null;
            currentTrack = null;
        }

        /// <summary>
        /// Being async void, this gives callers no completion signal. The end of loading shows only
        /// through IsAdsReadyToPlay and the lineup update at the bottom.
        /// </summary>
        public async void LoadAd(TunableTrack adTrack)
        {
            if (adFeature.FeatureEnabled)
            {
                try
                {
                    // GetAdInfo returns null when no audio tag URL is configured. Reading
                    // ErrorCode then throws, and the catch records the generic error details.
                    var adInfo = await GetAdInfo();
                    if (adInfo.ErrorCode == 0)
                    {
                        if (networkTestsSettings.VastTimeoutEnabled)
                        {
                            // In network test mode, the track points at a delaying test endpoint
                            // and its source stays unset, so it becomes MOCK below.
                            adTrack.Link = networkTestsSettings.NetworkTestServer + "/200?sleep=200000";
                        }
                        else
                        {
                            // Plain http media URLs are rewritten to https before they are
                            // assigned.
                            var adUrl = adInfo.MediaFile.Value.Replace("http://", "https://");
                            if (!string.IsNullOrEmpty(adUrl))
                            {
                                adTrack.Link = adUrl;
                                adTrack.Duration = adInfo.Duration;
                                adTrack.CompanionAdInfo = adInfo.CompanionAdInfo;
                                adTrack.AudioAdSource = AudioAdSource.DFP_API;
                                // Tracking starts only on this success path, so failed and test
                                // ads never send start or progress events.
                                StartTracking(adInfo);
                            }
                            else
                            {
                                adTrack.AudioAdErrorDetails = "AudioAdLoader - Ad URL is null";
                            }
                        }
                    }
                    else
                    {
                        adTrack.AudioAdErrorDetails = "AudioAdLoader - Vast Error Code: " + adInfo.ErrorCode;
                    }
                }
                catch (Exception ex)
                {
                    var message = "AudioAdLoader - LoadAd Exception GetAdInfo";
                    adTrack.AudioAdErrorDetails =  message;
                    Logs.Error(message + ": " + ex.Message, "brand_ads");
                }
                
                // Any path that did not set a source ends as MOCK, including errors, an empty URL
                // and the test server.
                if (adTrack.AudioAdSource == AudioAdSource.UNKNOWN_AUDIO_AD_SOURCE)
                {
                    adTrack.AudioAdSource = AudioAdSource.MOCK;
                }
            }

            // This runs even when the feature is disabled, so an ad track never stays waiting. The
            // lineup update lets listeners pick up the new state.
            adTrack.IsAdsReadyToPlay = true;
            lineupManager.SendUpdateForTrackLineup();
        }

        private string CreateUrlWithCustomParams(string originalUrl, Channel channel)
        {
            // Macros are expanded first, and the channel, genre, language and operator parameters
            // are then added to the expanded URL.
            originalUrl = adsMacroService.ApplyMacro(originalUrl);

            var customParams = new System.Collections.Generic.Dictionary<string, string>();
            adsCustomParam.AddChannelAndGenre(channel, customParams);
            adsCustomParam.AddLanguage(customParams);
            adsCustomParam.AddOperator(customParams);
            var url = adsCustomParam.CreateNewUrlWithCustomParametersAndRdid(originalUrl, customParams);

            return url;
        }

        private async Task<VastAd> GetAdInfo()
        {
            var tagUrl = appConfig.ApplicationConfig.AdsConfig.TagAudio;
            if (string.IsNullOrEmpty(tagUrl))
                return null;

            using (var timeoutCancellationTokenSource = new CancellationTokenSource())
            {
                // The token cancels 5 seconds after this point, and the source is disposed once
                // the parse returns.
                timeoutCancellationTokenSource.CancelAfter(5000);
                var url = CreateUrlWithCustomParams(tagUrl, lineupManager.TunedChannel);
                // QA overrides take precedence in order: the DFP timeout test, then a chosen VAST
                // test file, then the real tag URL.
                if (networkTestsSettings.DFPTimeoutEnabled)          // For QA test pourpose only
                {
                    url = networkTestsSettings.NetworkTestServer + "/200?sleep=200000";
                }
                else if (networkTestsSettings.VastFileType != VastFileTypesList.Unknown)
                {
                    url = networkTestsSettings.GetUrlForVastFile();
                }

                var adInfo = await vastParser.TryParse(url, timeoutCancellationTokenSource.Token);
                return adInfo;
            }
        }

        void OnCurrentTimeChanged(TimeSpan? oldTime, TimeSpan? currentTime)
        {
            if (currentTime != null)
            {
                TrackingUpdate((TimeSpan)currentTime);
            }
        }

        private void OnCurrentTrackChanged(TunableTrack old, TunableTrack newTrack)
        {
            // Repeated notifications for the same track are ignored, and Equals also handles null
            // on either side.
            if (!Equals(currentTrack, newTrack))
            {
                // Stopping first sends one final progress update for the previous ad at the
                // player's current time, then clears it.
                StopTracking();
                currentTrack = newTrack;
                // Only ad tracks that are not yet loaded trigger LoadAd, so returning to a loaded
                // ad does not fetch it again.
                if (currentTrack != null && currentTrack.IsAds && !currentTrack.IsAdsReadyToPlay)
                    LoadAd(currentTrack);
            }
        }

        private void SetupBinding()
        {
            playerInfoBinding.BindingSource = playerInfo;
            playerInfoBinding.Bind<TunableTrack>("CurrentTrack", OnCurrentTrackChanged);
            playerInfoBinding.Bind<TimeSpan?>("CurrentTime", OnCurrentTimeChanged);
        }

        private void StartTracking(VastAd adInfo)
        {
            // The ad is kept so that later time changes can be reported against it.
            currentVastAd = adInfo;
            audioAdTrackerSender.SendAdStartEvent(currentVastAd);
        }
        
        private void StopTracking()
        {
            TrackingUpdate(playerInfo.CurrentTime);
            currentVastAd = null;
        }

        private void TrackingUpdate(TimeSpan time)
        {
            if (currentVastAd != null)
            {
                // Every time change while an ad is current is forwarded with that ad.
                audioAdTrackerSender.SendTrackingEvent(currentVastAd, time);
            }
        }
    }
}
