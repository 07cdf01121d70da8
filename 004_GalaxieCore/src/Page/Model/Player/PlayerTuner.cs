/*
 * Turns requests to play a channel, whether given as a channel object, an id, a saved seed and
 * channel pair, a smart tuner pick or a radio station, into a lineup change that puts the channel
 * in the Tuning state. Before tuning, the public paths may send the user to the mix editor for an
 * empty user mix, or to the audio player when the channel is already playing, and may show a
 * preroll ad first. Each path updates the smart tuner seed or position and records a tune event.
 * The constructor subscribes to smart tune, Wi-Fi-only and account changes, and Dispose removes
 * those handlers. A deep-link flag set by TuneChannelWithId blocks LoadSavedChannel until
 * ResetAutoPlayTuning clears it.
 */
using Communication.Exceptions;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Ads;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Threading.Tasks;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Page.Model.Player
{
    public partial class PlayerTuner : IPlayerTuner, IDisposable
    {
        #region IMPLEMENTS : IPlayerTuner

        /// <inheritdoc/>
        public event Action<Error> OnLoadChannelError = error => { };

        #endregion


        #region INSTANCE ATTRIBUTES

        private readonly IUIThreadQueue uiThread;
        private readonly IAccount account;
        private readonly IAlertMessage alertMessage;
        private readonly IChannelLoader channelLoader;
        private readonly ICommandManager commandManager;
        private readonly ILineupManager lineupManager;
        private readonly IMixManager mixManager;
        private readonly ILogEvents logEvents;
        private readonly IPlayerCommands playerCommands;
        private readonly IPlayerState playerState;
        private readonly IPlayOverWiFi playOverWiFi;
        /// <summary>
        /// Read once in the constructor, so a change to the feature's enabled state is seen on each
        /// tune, but the feature object itself is never replaced.
        /// </summary>
        private readonly PrerollAdsFeature prerollAdsFeature;
        private readonly IPrerollAdsManager prerollAdsManager;
        private readonly IProfileManager profileManager;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISmartTunerManager smartTunerManager;
        
        /// <summary>
        /// Set by TuneChannelWithId and cleared only by ResetAutoPlayTuning; while it is true,
        /// LoadSavedChannel returns false without loading anything.
        /// </summary>
        private bool deeplinkChannelIsTuning;

        #endregion


        #region CONSTRUCTORS

        public PlayerTuner(IUIThreadQueue uiThread, ICommandManager commandManager,
            ILineupManager lineupManager, IAlertMessage alertMessage, ILogEvents logEvents,
            IPlayerCommands playerCommands, IPrerollAdsManager prerollAdsManager, IPlayerState playerState,
            IPlayOverWiFi playOverWiFi, IAccount account, IMixManager mixManager, ISmartTunerManager smartTunerManager,
            IChannelLoader channelLoader, IProfileManager profileManager, IFeatureService featureService, ISegmentLogger segmentLogger)
        {
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            this.logEvents = logEvents ?? throw new ArgumentNullException(nameof(logEvents));
            this.alertMessage = alertMessage ?? throw new ArgumentNullException(nameof(alertMessage));
            this.playerCommands = playerCommands ?? throw new ArgumentNullException(nameof(playerCommands));
            this.prerollAdsManager = prerollAdsManager ?? throw new ArgumentNullException(nameof(prerollAdsManager));
            this.playerState = playerState ?? throw new ArgumentNullException(nameof(playerState));
            this.playOverWiFi = playOverWiFi ?? throw new ArgumentNullException(nameof(playOverWiFi));
            this.account = account ?? throw new ArgumentNullException(nameof(account));
            this.smartTunerManager = smartTunerManager ?? throw new ArgumentNullException(nameof(smartTunerManager));
            this.channelLoader = channelLoader ?? throw new ArgumentNullException(nameof(channelLoader));
            this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
            this.mixManager = mixManager ?? throw new ArgumentNullException(nameof(mixManager));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
            // featureService is used only here and is not kept, unlike the other dependencies,
            // which are null-checked and stored.
            prerollAdsFeature = featureService.GetFeature<PrerollAdsFeature>();
            
            // These subscriptions make the three sources hold a reference to this tuner until
            // Dispose removes them.
            smartTunerManager.OnSmartTune += SmartTuneChannel;
            playOverWiFi.OnWiFiOnlyChange += OnWifiOnlyChanged;
            account.PropertyChanged += AccountOnPropertyChanged;
        }

                #endregion

        #region INSTANCE METHODS

        #region PUBLIC

        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        
        /// <inheritdoc/>
        public async Task<bool> LoadSavedChannel(string seedChannelId, string channelId, bool autoPlay)
        {
            // A deep-link tune in progress wins over restoring the saved channel, so the whole
            // method falls through to return false.
            if (!deeplinkChannelIsTuning)
            {
                if (await smartTunerManager.SetSmartTunerSeed(seedChannelId))
                {
                    // Looks for the saved channel in the smart tuner list built from the seed; -1
                    // means it is absent, and the code then falls back to loading the channel by
                    // id.
                    var position = FindTunedChannelPosition(channelId, smartTunerManager.SmartTunerChannels);
                    if (position != -1)
                    {
                        smartTunerManager.SmartTunerChannels = smartTunerManager.SmartTunerChannels;
                        smartTunerManager.CurrentChannelPosition = position;
                        var channel = smartTunerManager.SmartTunerChannels[position];
                        if (autoPlay)
                        {
                            // usedButton is false, so the smart tune is logged with action
                            // "smartTunerSelector".
                            SmartTuneChannel(channel, false);
                        }
                        else if (lineupManager.CurrentListeningMode == ListeningMode.Off)
                        {
                            // Without autoplay, the channel is only shown as not tuned, and only
                            // when nothing is currently being listened to.
                            lineupManager.SetChannel(channel, TunedState.NotTuned);
                        }

                        return true;
                    }
                }

                try
                {
                 // LoadChannel already logs and returns false on its own failures; this catch
                 // covers anything thrown before its try block starts.
                 return await LoadChannel(channelId, autoPlay);
                }
                catch(Exception e )
                {
                 Logs.Warning($"LoadSavedChannel : Couldn't channel for Id {channelId} Exception:{e.Message}", "galaxie_ui");
                 return false;
                }
            }
            return false;
        }

        /// <inheritdoc/>
        public void ResetAutoPlayTuning()
        {
            deeplinkChannelIsTuning = false;
        }

        /// <inheritdoc/>
        public void SmartTuneChannel(Channel channel, bool usedButton)
        {
            // Channels that are not in the current smart tuner list are ignored without any log or
            // tune.
            var position = FindTunedChannelPosition(channel.Id, smartTunerManager.SmartTunerChannels);
            if (position != -1)
            {
                smartTunerManager.CurrentChannelPosition = position;
                MakeChannelTuneEvent(channel, "Tuner");
                // Runs before TuneChannel, so the source id is still the previously tuned channel.
                // For example, moving from A to C at index 2 logs source A, destination C and
                // position "3".
                LogSmartTuneAction(lineupManager.TunedChannel?.Id, channel.Id, smartTunerManager.SmartTunerSeed, smartTunerManager.CurrentChannelPosition, usedButton);
                // Goes straight to the lineup, skipping the mix, audio-player and ad checks and
                // leaving the seed unchanged.
                TuneChannel(channel);
            }
        }

        /// <inheritdoc/>
        public void TuneChannel(Channel channel, string page, bool canPlayAd, List<ILogEventItem> extraLogEventItems = null)
        {
            // An empty user mix cannot be played, so the user is sent to edit it instead. This
            // check comes before the audio-player check.
            if (channel.ChannelType == ChannelType.UserMix && mixManager.GetChannelsInMix(channel).IsEmpty)
            {
                // Clear past smart tuned channels
                ResetSmartTunerChannels();
                commandManager.NavigateToEditChannelMix(channel);
                return;
            }
            // Re-selecting the channel that is already playing or tuning opens the player instead
            // of tuning it again.
            if (ShouldNavigateToAudioPlayer(channel.Id))
            {
                commandManager.NavigateToAudioPlayer();
                return;
            }
            // The selected channel becomes the new smart tuner seed, and the tune event is logged
            // even when an ad plays first.
            smartTunerManager.SetSmartTunerSeed(channel.Id);
            
            MakeChannelTuneEvent(channel, page, extraLogEventItems);
            // An ad is attempted only when the feature is enabled and the caller allows it;
            // otherwise the channel is tuned at once.
            if (prerollAdsFeature.FeatureEnabled && canPlayAd)
            {
                PlayAdAndTuneChannel(channel);
            }
            else
            {
                TuneChannel(channel);
            }
        }

        /// <inheritdoc/>
        public async Task<Channel> TuneChannelWithId(string channelId)
        {
            // Set before anything else, including the early return to the audio player, so a later
            // LoadSavedChannel is blocked until ResetAutoPlayTuning runs.
            deeplinkChannelIsTuning = true;
            if (ShouldNavigateToAudioPlayer(channelId))
            {
                commandManager.NavigateToAudioPlayer();
                return lineupManager.TunedChannel;
            }
            smartTunerManager.SetSmartTunerSeed(channelId);
            try
            {
                var channel = await channelLoader.LoadChannel(channelId);
                TuneChannel(channel);
                // Polls every 50 ms until the lineup leaves Tuning for this id or another channel
                // becomes the tuned one, so the returned task completes only after tuning settles.
                while (lineupManager.TunedChannel.Id == channelId && lineupManager.TunedState == TunedState.Tuning)
                {
                    await Task.Delay(50);
                }

                return channel;
            }
            catch (OperationCanceledException)
            {
                // load channel was canceled, the user decided not to listen to the channel
                // at the moment
            }
            catch (GalaxieRequestException exception)
            {
                // The request error is shown and raised to subscribers before being rethrown to
                // the caller.
                alertMessage.Display(exception.Error);
                OnLoadChannelError?.Invoke(exception.Error);
                throw;
            }

            // Reached after a cancellation is swallowed, so the caller sees a general Exception
            // rather than OperationCanceledException.
            throw new Exception("TuneChannelWithId failed");
        }

        /// <inheritdoc/>
        public void TuneRadio(RadioChannel station)
        {
            // Clear past smart tuned channels so they don't share the same history.
            ResetSmartTunerChannels();
            
            TuneChannel(station);
        }

        /// <summary>
        /// The disposing flag is not consulted; each call removes the three handlers added in the
        /// constructor.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            smartTunerManager.OnSmartTune -= SmartTuneChannel;
            account.PropertyChanged -= AccountOnPropertyChanged;
            playOverWiFi.OnWiFiOnlyChange -= OnWifiOnlyChanged;
        }
        
                #endregion PUBLIC


        #region PROTECTED

        /// <summary>
        /// A linear scan that returns the first matching index, so with duplicate ids the earliest
        /// one wins. A null or empty list gives -1, and static Equals lets a null id match a null
        /// channel id.
        /// </summary>
        private static int FindTunedChannelPosition(string tunedChannelId, ImmutableList<Channel> channels)
        {
            if (channels?.Count > 0)
            {
                for (int i = 0; i < channels.Count; i++)
                {
                    if (Equals(tunedChannelId, channels[i].Id))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        #endregion PROTECTED

        #region PRIVATE

        private void AccountOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change of SubscriptionPlan to None acts. Playback then stops, the player is
            // hidden and the lineup's channel is removed; other property changes are ignored.
            if ((nameof(account.SubscriptionPlan) == propertyChangedEventArgs.PropertyName)
                && account.SubscriptionPlan == SubscriptionPlan.None)
            {
                playerCommands.Stop();
                playerState.PlayerDisplayState = PlayerDisplayState.Hidden;
                lineupManager.RemoveChannel();
            }
        }

        private async Task<bool> LoadChannel(string channelId, bool autoPlay)
        {
            try
            {
                var channel = await channelLoader.LoadChannel(channelId);
                // Mirrors the saved-channel branch: autoplay tunes the channel, otherwise it is
                // only set as not tuned when listening mode is Off.
                if (autoPlay)
                {
                    TuneChannel(channel);
                }
                else if (lineupManager.CurrentListeningMode == ListeningMode.Off)
                {
                    lineupManager.SetChannel(channel, TunedState.NotTuned);
                }

                return true;
            }
            catch(Exception e)
            {
                Logs.Warning($"LoadChannel : Couldn't channel for Id {channelId} Exception:{e.Message}", "galaxie_ui");
                return false;
            }
        }

        private void LogSmartTuneAction(string sourceChannelId, string destinationChannelId, string seedChannelId, int channelPosition, bool usedButton)
        {
            var action = usedButton ? "smartTunerButton" : "smartTunerSelector";
            var sourceChannelIdItem = new LogEventStringItem("sourceChannelId", sourceChannelId);
            var destinationChannelIdItem = new LogEventStringItem("destinationChannelId", destinationChannelId);
            var seedChannelIdItem = new LogEventStringItem("seedChannelId", seedChannelId);
            var actionItem = new LogEventStringItem("action", action);
            // The position is logged one-based: index 0 is sent as "1".
            var positionItem = new LogEventStringItem(eventDataPosition, (channelPosition + 1).ToString());
            logEvents.MakePageEventLogEvent(eventLogHomeScreenPage, "smartTuner",
                new List<ILogEventItem>
                {
                    sourceChannelIdItem, destinationChannelIdItem, seedChannelIdItem, actionItem, positionItem
                });
        }

        private void MakeChannelTuneEvent(Channel channel, string page, List<ILogEventItem> extraLogEventItems = null)
        {
            // The qualifier text has its spaces removed, so a value printing as "X, Y" is logged
            // as "X,Y".
            List<ILogEventItem> items = new List<ILogEventItem>
            {
                new LogEventStringItem("Channel"),
                new LogEventStringItem("channelId", channel.Id),
                new LogEventStringItem("channelType", channel.ChannelType.ToString()),
                new LogEventStringItem("channelQualifier", channel.ChannelQualifiers.ToString().Replace(" ", string.Empty)),
            };
            if (extraLogEventItems != null)
            {
                // Caller-supplied items are appended after the four standard items, keeping those
                // first.
                items.AddRange(extraLogEventItems);
            }
            logEvents.MakePageEventLogEvent(page, "CoverView", "Tune", items);
        }

        private void OnWifiOnlyChanged(object sender, bool useWifiOnly)
        {
            // Decides from playOverWiFi's current state and whether the lineup is playing; the
            // useWifiOnly argument is not read.
            if (playOverWiFi.IsWifiOnlyConnectedWithOther() && lineupManager.IsPlaying)
            {
                StopAndDisplayWifiOnlyError();
            }
        }

        private void PlayAdAndTuneChannel(Channel channel)
        {
            // Playback stops first without starting a new play session. Tuning is passed to the
            // ads manager as the continuation, so the channel changes only when that callback
            // runs.
            playerCommands.StopWithoutNewPlaySession();
            prerollAdsManager.TryShowTuneAdAndThen(channel, () => TuneChannel(channel));
        }

        private void ResetSmartTunerChannels()
        {
            // Replaces the list with an empty one and the position with 0, so a later smart tune
            // of any channel finds no position and does nothing until a new seed rebuilds the
            // list.
            smartTunerManager.SmartTunerChannels = new List<Channel>().ToImmutableList();
            smartTunerManager.CurrentChannelPosition = 0;
        }

        private bool ShouldNavigateToAudioPlayer(string channelId)
        {
            // True when the channel is the tuned one and it is either still tuning, or tuned and
            // also the seed. For example, with A tuned and seed B, tuning A returns false, so A is
            // re-seeded and tuned again.
            return (channelId == lineupManager.TunedChannel?.Id) && 
                         ((lineupManager.TunedState == TunedState.Tuned && channelId == smartTunerManager.SmartTunerSeed) ||
                          (lineupManager.TunedState == TunedState.Tuning));
        }

        private void StopAndDisplayWifiOnlyError()
        {
            playerCommands.Stop();
            // Playback stops before the Wi-Fi-only alert is shown, and the popup is then tracked
            // as coming from the audio player.
            alertMessage.Display(new Error { ErrorType = ErrorType.WifiOnly});
            segmentLogger.Track(new LogWifiOnlyPopup(WifiOnlyPopupFrom.Audioplayer));
        }

        private void TuneChannel(Channel channel)
        {
            // Every tune path ends here. It sets the channel in the Tuning state, and
            // TuneChannelWithId polls for that state to end.
            lineupManager.SetChannel(channel, TunedState.Tuning);
        }

        /// <summary>
        /// Because this method is async void, errors cannot reach a caller: cancellation is
        /// swallowed, and request errors are shown and raised through OnLoadChannelError without
        /// being rethrown.
        /// </summary>
        private async void TuneOnLoad(Task<Channel> task)
        {
            try
            {
                var channel = await task;
                TuneChannel(channel);
            }
            catch (OperationCanceledException)
            {
                // load channel was canceled, the user decided not to listen to the channel
                // at the moment
            }
            catch (GalaxieRequestException exception)
            {
                alertMessage.Display(exception.Error);
                OnLoadChannelError?.Invoke(exception.Error);
            }
        }

        #endregion

        #endregion
    }
}
