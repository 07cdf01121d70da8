/*
 * Mirrors a Google Cast receiver's playback into the app's lineup. The helper's connection events
 * switch the lineup manager between Normal and GoogleCast listening modes and start a receiver
 * session. The receiver then reports its state through ReceiverAppInfosReceived, and
 * SyncWithChromecastInfos handles each report. It fetches song metadata, aligns the tune state and
 * smart-tuner seed, then builds TunableTrack lists (ads included) that go out through SendTracks.
 * A pending castPromise and the skip flag share state between tuning requests and incoming reports
 * and drive IsChromecastBusy. A one-second UI-thread timer advances CurrentTime between reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Communication.Exceptions;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Account;
using Galaxie.Core.Ads;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.Toast;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.utilities;
using Stingray.Audio.Media;
using Stingray.Chromecast.Logs;
using Stingray.Chromecast.Resources;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using Track = Galaxie.Core.Data.Model.Track;
using TrackLineup = Galaxie.Core.Data.Model.TrackLineup;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.Chromecast
{
    public class ChromecastController : NotifyProperty, IChromecastController
    {
        private readonly IAccountManager accountManager;
        private readonly IAdTrackFactory adTrackFactory;
        private readonly IAudioPlayer chromecastAudioPlayer;
        private readonly IChromecastHelper chromecastHelper;
        private readonly IDialogPresenter dialogPresenter;
        private readonly IGetSession getSession;
        /// <summary>
        /// Every injected dependency is passed through this holder and the holder is disposed in
        /// Dispose.
        /// </summary>
        private readonly InstanceHolder instanceHolder;
        private readonly ILineupManager lineupManager;
        private readonly Binding lineupManagerBinding;
        private readonly IRemoteQuery remoteQuery;
        private readonly ISmartTunerManager smartTunerManager;
        private readonly IToastManager toastManager;
        private readonly IUIThreadQueue uiThread;

        /// <summary>
        /// Created when a channel is sent to the receiver and resolved by the next successful sync
        /// (or failed on a fetch error), so a non-null unresolved promise means a cast request is
        /// still in flight.
        /// </summary>
        private Promise<StingrayVoid, Error> castPromise;
        private TimeSpan currentDuration;
        private TimeSpan currentTime;
        private bool isReconnecting;
        /// <summary>
        /// Only the most recent track-metadata request is kept here so that an older one can be
        /// cancelled when a newer receiver report arrives.
        /// </summary>
        private TaskCompletionSource<List<Track>> taskCompletionSourceForTrack;
        private bool waitingForSkip;

        public ChromecastController(IChromecastHelper chromecastHelper,
            IUIThreadQueue uiThread,
            IRemoteQuery remoteQuery,
            IAppSettings appSettings,
            IAccountManager accountManager,
            ILineupManager lineupManager,
            IDialogPresenter dialogPresenter,
            IToastManager toastManager,
            IAudioPlayerFactory audioPlayerFactory,
            ISmartTunerManager smartTunerManager,
            IGetSession getSession,
            IAdTrackFactory adTrackFactory)
        {
            this.instanceHolder = new InstanceHolder();
            this.chromecastHelper = this.instanceHolder.Hold(chromecastHelper);
            this.uiThread = this.instanceHolder.Hold(uiThread);
            this.remoteQuery = this.instanceHolder.Hold(remoteQuery);
            this.accountManager = this.instanceHolder.Hold(accountManager);
            this.lineupManager = this.instanceHolder.Hold(lineupManager);
            this.dialogPresenter = this.instanceHolder.Hold(dialogPresenter);
            this.toastManager = this.instanceHolder.Hold(toastManager);
            this.smartTunerManager = this.instanceHolder.Hold(smartTunerManager);
            this.getSession = this.instanceHolder.Hold(getSession);
            this.adTrackFactory = this.instanceHolder.Hold(adTrackFactory);
            this.instanceHolder.Hold(audioPlayerFactory);

            // A local player looping a single silent item; OnCurrentListeningModeChanged and
            // OnTunedStateChanged play it while a channel is tuned in GoogleCast mode and pause it
            // otherwise.
            this.chromecastAudioPlayer = audioPlayerFactory.CreateAudioPlayer();
            this.chromecastAudioPlayer.LoopEnabled = true;
            this.chromecastAudioPlayer.Add(new PlayableItem
            {
                Id = "silence",
                Url = "silence",
                FileExtension = "aiff",
                PlayableItemType = PlayableItemType.AudioFile
            });

            this.lineupManager.TunedStateChanged += OnTunedStateChanged;

            this.lineupManagerBinding = new Binding(lineupManager);
            // The binding re-runs OnCurrentListeningModeChanged whenever the lineup manager's
            // listening mode changes.
            this.lineupManagerBinding.Bind(nameof(lineupManager.CurrentListeningMode), OnCurrentListeningModeChanged);

            // The handlers subscribed here are each removed again in Dispose; the two lists must
            // be kept in step.
            this.chromecastHelper.DeviceId = appSettings.DeviceId;
            this.chromecastHelper.ChromecastFailedToConnect += OnChromecastFailedToConnect;
            this.chromecastHelper.ChromecastConnected += ChromecastReady;
            this.chromecastHelper.ChromecastReconnected += OnChromecastReconnected;
            this.chromecastHelper.ChromecastDisconnected += DisconnectFromChromecast;
            this.chromecastHelper.ChromecastSuspended += OnChromecastSuspended;
            this.chromecastHelper.ErrorMessageReceived += OnChromecastErrorReceived;
            this.chromecastHelper.DisconnectRequest += OnChromecastDisconnectRequest;
            this.chromecastHelper.StopRequest += Stop;
            this.chromecastHelper.ReceiverAppInfosReceived += SyncWithChromecastInfos;
            this.chromecastHelper.ChromecastReconnecting += OnChromecastReconnecting;
        }

        public bool IsBuffering { get; }

        public TimeSpan CurrentDuration
        {
            get => currentDuration;
            private set => SetProperty(ref currentDuration, value);
        }

        public TimeSpan CurrentTime
        {
            get => currentTime;
            private set => SetProperty(ref currentTime, value);
        }

        public bool IsChromecastConnected { get; set; }

        public Action<List<TunableTrack>> SendTracks { get; set; }

        public bool WaitingForSkip
        {
            get => waitingForSkip;
            private set => SetProperty(ref waitingForSkip, value);
        }

        public void GetTracks()
        {

        }

        public bool IsChromecastBusy()
        {
            // && binds tighter than ||, so this is (an unresolved cast request exists) or (a skip
            // is awaiting the receiver's next report).
            return castPromise != null && !castPromise.IsResolved() || WaitingForSkip;
        }

        public void OnSkip()
        {
            // Skips are only forwarded while casting; WaitingForSkip is cleared in
            // ReceivedChromecastInfo when the next track list arrives.
            if (lineupManager.CurrentListeningMode == ListeningMode.GoogleCast)
            {
                WaitingForSkip = true;

                chromecastHelper.Skip();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.lineupManager.TunedStateChanged -= OnTunedStateChanged;
                this.lineupManagerBinding.Dispose();

                // Cancelling the pending promise before dropping it lets anything still attached
                // to it know that no result will come.
                this.castPromise?.Cancel();
                this.castPromise = null;

                this.chromecastHelper.ChromecastFailedToConnect -= OnChromecastFailedToConnect;
                this.chromecastHelper.ChromecastConnected -= ChromecastReady;
                this.chromecastHelper.ChromecastReconnected -= OnChromecastReconnected;
                this.chromecastHelper.ChromecastDisconnected -= DisconnectFromChromecast;
                this.chromecastHelper.ChromecastSuspended -= OnChromecastSuspended;
                this.chromecastHelper.ErrorMessageReceived -= OnChromecastErrorReceived;
                this.chromecastHelper.DisconnectRequest -= OnChromecastDisconnectRequest;
                this.chromecastHelper.StopRequest -= Stop;
                this.chromecastHelper.ReceiverAppInfosReceived -= SyncWithChromecastInfos;
                this.chromecastHelper.ChromecastReconnecting -= OnChromecastReconnecting;

                this.instanceHolder.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// True when every entry is null, which includes an empty list; VerifyTuneState treats that
        /// case as "receiver has nothing to play".
        /// </summary>
        private static bool IsSongListEmpty(IEnumerable<CastTrackInfo> songList)
        {
            return songList.All(info => info == null);
        }

        /// <summary>
        /// Appends one ad track per ad attached to the info, marked ready to play, before the
        /// info's own track is added by the caller.
        /// </summary>
        private void AddAdsTrackIfNeeded(CastTrackInfo trackInfo, List<TunableTrack> tunableTracks)
        {
            if (trackInfo.Ads.Count == 0)
            {
                return;
            }

            tunableTracks.AddRange(trackInfo.Ads.Select(ad =>
            {
                // The Id combines the info's Position with the ad id, so the same ad reported at
                // two positions gets two distinct ids, while BackendId keeps the plain ad id.
                TunableTrack tunableTrack = this.adTrackFactory.GetAdTrack(new MessagingTrack
                {
                    BackendId = ad.Id,
                    Id = trackInfo.Position + ad.Id,
                    Duration = ad.AdDuration
                });
                tunableTrack.IsAdsReadyToPlay = true;
                return tunableTrack;
            }));
        }

        /// <summary>
        /// Removes any pending UpdateCastSongTimer post so that at most one tick is scheduled.
        /// </summary>
        private void CancelCastSongTimer()
        {
            this.uiThread.Cancel(UpdateCastSongTimer);
        }

        /// <summary>
        /// Advances the lineup when the received list shows the receiver has moved past the
        /// lineup's current track. Either the first received entry matches the current track's
        /// Position, or the second received entry matches the lineup's track at index 1. Example:
        /// lineup current position 7 and received first entry position 7 triggers
        /// AdvanceToNextTrack.
        /// </summary>
        private void CheckEndOfTrack(List<TunableTrack> tunableTracks)
        {
            TrackLineup trackLineup = this.lineupManager.TrackLineup;

            if (tunableTracks?.Count > 0 && !trackLineup.IsEmpty)
            {
                if ((tunableTracks[0]?.Position != null && tunableTracks[0].Position == trackLineup.CurrentTrack.Position) ||
                    (tunableTracks.Count > 1 && trackLineup.GetTrack(1)?.Position == tunableTracks[1].Position))
                {
                    this.lineupManager.AdvanceToNextTrack(TrackEndReason.Chromecast);
                }
            }
        }

        /// <summary>
        /// Runs on a fresh connection: it enters GoogleCast mode first, then starts the receiver
        /// session with the session token, account features, tuned channel id (null when nothing is
        /// tuned), smart-tuner seed, whether playback is tuned, and the UI language.
        /// </summary>
        private void ChromecastReady()
        {
            this.lineupManager.SwitchListeningMode(ListeningMode.GoogleCast);
            IsChromecastConnected = true;

            this.chromecastHelper.Init(
                getSession.SessionToken,
                this.accountManager.GetSessionFeatures(),
                this.lineupManager.TunedChannel?.Id,
                this.smartTunerManager.SmartTunerSeed,
                this.lineupManager.TunedState == TunedState.Tuned,
                Strings.LanguageCode);
        }

        /// <summary>
        /// The code argument is not used; any disconnect returns the lineup to Normal mode, which
        /// pauses the silent local player.
        /// </summary>
        private void DisconnectFromChromecast(int code)
        {
            IsChromecastConnected = false;
            this.lineupManager.SwitchListeningMode(ListeningMode.Normal);
        }

        private void OnChromecastDisconnectRequest()
        {
            ShowChromecastWarningDialog(CastStrings.DisconnectedByNewDevice);
            this.chromecastHelper.Disconnect(false);
        }

        /// <summary>
        /// The receiver's message is logged and appended to the generic error text before the
        /// session is dropped.
        /// </summary>
        private void OnChromecastErrorReceived(string errorMessage)
        {
            ChromecastLogs.LogError(errorMessage);

            ShowChromecastWarningDialog(CastStrings.GenericChromecastError + " (" + errorMessage + ")");
            this.chromecastHelper.Disconnect(false);
        }

        private void OnChromecastFailedToConnect(int code)
        {
            // A failure that follows a reconnect attempt is swallowed once without a dialog, and
            // the flag is cleared so the next failure is reported.
            if (this.isReconnecting)
            {
                this.isReconnecting = false;
                return;
            }

            ShowChromecastWarningDialog(string.Format(CultureInfo.InvariantCulture, CastStrings.ConnectionFailure, code));
        }

        private void OnChromecastReconnected()
        {
            IsChromecastConnected = true;
            this.lineupManager.SwitchListeningMode(ListeningMode.GoogleCast);
            // Asks the receiver for its current song info, which comes back through
            // SyncWithChromecastInfos to resynchronise the lineup after the gap.
            this.chromecastHelper?.RequestSongInfos();
        }

        private void OnChromecastReconnecting()
        {
            this.isReconnecting = true;
        }

        private void OnChromecastSuspended(long cause)
        {
            // Only the connected flag changes here; the listening mode stays GoogleCast, so a
            // later reconnect can resume without re-entering the mode.
            IsChromecastConnected = false;

            WarningToastSettings toast = new WarningToastSettings
            {
                Line1 = string.Format(CultureInfo.InvariantCulture, CastStrings.ConnectionSuspendedToastLine1, cause),
                Line2 = CastStrings.ConnectionSuspendedToastLine2
            };

            this.toastManager.QueueToast(toast);
        }

        private void OnCurrentListeningModeChanged()
        {
            if (this.lineupManager.CurrentListeningMode == ListeningMode.Normal)
            {
                // In Normal mode the silent loop is paused; in cast mode it only plays when a
                // channel is tuned or tuning.
                this.chromecastAudioPlayer.Pause();
            }
            else if (this.lineupManager.TunedState == TunedState.Tuned ||
                     this.lineupManager.TunedState == TunedState.Tuning)
            {
                this.chromecastAudioPlayer.Play();
            }
        }

        private void OnTunedStateChanged(TunedState tunedState)
        {
            // Tune-state changes outside GoogleCast mode only make sure the silent player is
            // stopped.
            if (this.lineupManager.CurrentListeningMode != ListeningMode.GoogleCast)
            {
                this.chromecastAudioPlayer.Pause();
                return;
            }

            switch (tunedState)
            {
                case TunedState.Unknown:
                case TunedState.NotTuned:
                    this.chromecastAudioPlayer.Pause();

                    // Stopping also halts the progress timer and zeroes time and duration so the
                    // UI shows no progress.
                    this.chromecastHelper.Stop();
                    CancelCastSongTimer();
                    CurrentTime = TimeSpan.Zero;
                    CurrentDuration = TimeSpan.Zero;
                    break;
                case TunedState.Tuned:
                case TunedState.Tuning:
                    Channel tunedChannel = this.lineupManager.TunedChannel;

                    if (tunedChannel != null)
                    {
                        // Any earlier in-flight request is cancelled before the new promise
                        // replaces it, so only the latest tune can be fulfilled by a sync.
                        this.castPromise?.Cancel();

                        this.chromecastAudioPlayer.Play();
                        this.castPromise = new Promise<StingrayVoid, Error>();

                        this.chromecastHelper.Play(tunedChannel.Id, this.smartTunerManager.SmartTunerSeed);
                    }

                    break;
            }
        }

        /// <summary>
        /// Converts fetched tracks into the TunableTrack list sent out through SendTracks. Index 0
        /// holds the leading entry and index 1 onward the following ones, each preceded by its ads.
        /// Requires a non-empty trackInfos and a tracks list in the same order as the non-null
        /// infos, and SendTracks must already be set.
        /// </summary>
        private void ReceivedChromecastInfo(List<Track> tracks, List<CastTrackInfo> trackInfos, TimeSpan startTime)
        {
            List<TunableTrack> tunableTracks = new List<TunableTrack>();
            int i = 0;

            // tracks was fetched only for non-null infos, so a leading null info is removed from
            // trackInfos to keep both lists aligned by index. Example: infos [null, A, B] and
            // tracks [A, B] give [null], then A and B are added from index 0. The removal also
            // alters the caller's castInfo.Tracks list.
            if (trackInfos[0] == null)
            {
                tunableTracks.Add(null);
                trackInfos.RemoveAt(0);
            }
            else
            {
                // The leading non-null entry is added without its ads; only later entries get ads
                // through AddAdsTrackIfNeeded.
                TunableTrack track = TunableTrack.CreateTunableTrack(tracks[i], trackInfos[i].Position, TimeSpan.Zero);
                i++;
                tunableTracks.Add(track);
            }
            
            for (; i < tracks.Count; i++)
            {
                AddAdsTrackIfNeeded(trackInfos[i], tunableTracks);
                TunableTrack track = TunableTrack.CreateTunableTrack(tracks[i], trackInfos[i].Position, TimeSpan.Zero);
                tunableTracks.Add(track);
            }

            // The entry at index 1 sets the progress bar's duration, with time starting at the
            // receiver's reported offset. If the second info carried ads, that entry is the first
            // ad track.
            if (tunableTracks.Count > 1 && tunableTracks[1] != null)
            {
                TunableTrack tunableTrack = tunableTracks[1];

                CancelCastSongTimer();
                CurrentDuration = tunableTrack.Duration;
                CurrentTime = startTime;
                StartCastSongTimer();
            }

            // Any skip is treated as answered once a new list arrives, and this clears the busy
            // state reported by IsChromecastBusy.
            WaitingForSkip = false;

            CheckEndOfTrack(tunableTracks);

            this.SendTracks.Invoke(tunableTracks);
        }

        private void ShowChromecastWarningDialog(string message)
        {
            DialogBuilder dialogBuilder = new StyledDialogBuilder()
                                         .AddDialogIcon(DialogIconType.WarningChromecast)
                                         .SetIsDismissible(false)
                                         .SetMessage(message)
                                         .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Positive));

            this.dialogPresenter.Show(dialogBuilder.Build());
        }

        private void StartCastSongTimer()
        {
            // Reschedules UpdateCastSongTimer after 1000, matching the one-second step each tick
            // adds to CurrentTime.
            this.uiThread.PostDelayed(UpdateCastSongTimer, 1000);
        }

        private void Stop()
        {
            // A stop requested by the receiver is expressed as a lineup state change;
            // OnTunedStateChanged then stops the receiver and the timer when in GoogleCast mode.
            this.lineupManager.SetState(TunedState.NotTuned);
        }

        /// <summary>
        /// Completes with false when the receiver's seed already matches, otherwise with the
        /// smart-tuner manager's result. Only a true result makes the sync move the smart-tuner
        /// position to the channel.
        /// </summary>
        private Task<bool> SyncChromecastSmartChannels(string channelSeedId)
        {
            if (channelSeedId == this.smartTunerManager.SmartTunerSeed)
            {
                return Task.FromResult(false);
            }

            return this.smartTunerManager.SetSmartTunerSeed(channelSeedId);
        }

        private Task<List<Track>> SyncChromecastTrackList(List<CastTrackInfo> trackInfos)
        {
            // Cancelling the previous source makes an earlier SyncWithChromecastInfos that is
            // still awaiting fall into its TaskCanceledException catch and stop. TrySet* calls
            // then ignore a late response for the cancelled source.
            this.taskCompletionSourceForTrack?.TrySetCanceled();
            TaskCompletionSource<List<Track>> tcs = new TaskCompletionSource<List<Track>>();
            this.taskCompletionSourceForTrack = tcs;

            // Retrieving track ids by skipping blank infos
            List<string> trackIds = trackInfos.Where(info => info != null).Select(info => info.Id).ToList();
            if (trackIds.Any())
            {
                Promise<List<Track>, Error> fetchTracksPromise = this.remoteQuery.GetSongs(trackIds);

                fetchTracksPromise.OnThen += songList => { tcs.TrySetResult(songList); };
                fetchTracksPromise.OnOtherwise += error =>
                {
                    Logs.Error("Tuner.GetSongs - Error during GetSongs request", "galaxie_core");
                    tcs.TrySetException(new GalaxieRequestException(error));
                };
            }
            else
            {
                // With only null infos there is nothing to fetch, so an empty list completes the
                // task at once and the caller skips ReceivedChromecastInfo.
                tcs.TrySetResult(new List<Track>());
            }

            return tcs.Task;
        }

        /// <summary>
        /// Handles each receiver state report and runs as async void from the helper event, so all
        /// failures are handled inside.
        /// </summary>
        private async void SyncWithChromecastInfos(ReceiveCastInfo castInfo)
        {
            TimeSpan startTime;

            try
            {
                // The receiver reports milliseconds as text; a missing or non-numeric value starts
                // the timer from zero instead of failing the sync.
                startTime = TimeSpan.FromMilliseconds(double.Parse(castInfo.CurrentTime));
            }
            catch
            {
                startTime = TimeSpan.Zero;
            }

            string channelId = castInfo.ChannelId;
            string channelSeedId = castInfo.ChannelSeedId;

            // A report with no channel means the receiver is not playing one of this app's
            // channels, so the session is dropped.
            if (string.IsNullOrEmpty(channelId))
            {
                this.chromecastHelper.Disconnect(false);
                return;
            }

            // For a channel other than the tuned one, the channel is fetched first. The tune state
            // is aligned with it, and then the whole sync runs again for the same report.
            if (channelId != this.lineupManager.TunedChannel?.Id)
            {
                Promise<Channel, Error> fetchChannelPromise = this.remoteQuery.GetChannel(channelId);

                fetchChannelPromise.OnThen += channel =>
                {
                    VerifyTuneState(castInfo.Tracks, channel);
                    SyncWithChromecastInfos(castInfo);
                };

                return;
            }

            VerifyTuneState(castInfo.Tracks, this.lineupManager.TunedChannel);

            // The promise is captured before awaiting so that only the request current when this
            // report arrived is resolved, even if a newer tune replaces castPromise meanwhile.
            Promise<StingrayVoid, Error> currentCastPromise = this.castPromise;

            // Both tasks are started before either is awaited, so the song fetch and the seed
            // update run at the same time.
            Task<List<Track>> trackTask = SyncChromecastTrackList(castInfo.Tracks);
            Task<bool> smartChannelsTask = SyncChromecastSmartChannels(channelSeedId);

            List<Track> tracks = null;
            bool smartChannelSet = false;

            try
            {
                tracks = await trackTask;
                smartChannelSet = await smartChannelsTask;
            }
            catch (TaskCanceledException) { }
            catch (Exception exception)
            {
                // A failed fetch fails the captured request, drops the lineup to NotTuned and
                // disconnects on the UI thread.
                if (exception is GalaxieRequestException galaxieRequestException)
                {
                    currentCastPromise?.Fail(galaxieRequestException.Error);
                }
                else
                {
                    currentCastPromise?.Fail(new Error { ErrorType = Communication.Galaxie.ErrorType.UnknownError, Message = exception.Message });
                }

                this.lineupManager.SetState(TunedState.NotTuned);

                this.uiThread.Call(() =>
                {
                    this.chromecastHelper.Disconnect(false);
                });

                return;
            }

            // A cancelled track task (a newer report took over) or a mode change away from
            // GoogleCast during the awaits ends the sync without applying anything.
            if (trackTask.Status == TaskStatus.RanToCompletion &&
                smartChannelsTask.Status == TaskStatus.RanToCompletion &&
                this.lineupManager.CurrentListeningMode == ListeningMode.GoogleCast)
            {
                // Fulfilling the in-flight request clears the busy state; it happens even when the
                // receiver reported no tracks.
                if (currentCastPromise != null && !currentCastPromise.IsResolved())
                {
                    currentCastPromise.Fulfill(null);
                }

                if (tracks != null && tracks.Count > 0)
                {
                    if (smartChannelSet)
                    {
                        this.smartTunerManager.SetCurrentPositionToChannel(channelId);
                    }

                    ReceivedChromecastInfo(tracks, castInfo.Tracks, startTime);
                }
            }
        }

        /// <summary>
        /// Adds one second per tick and clamps at the duration. Example: duration 3:00 and time
        /// 2:59.5 become 3:00.5, which is clamped to 3:00. The timer keeps rescheduling at the
        /// clamp until it is cancelled.
        /// </summary>
        private void UpdateCastSongTimer()
        {
            CancelCastSongTimer();
            CurrentTime = CurrentTime.Add(TimeSpan.FromSeconds(1));

            if (CurrentTime > CurrentDuration)
            {
                CurrentTime = CurrentDuration;
            }

            StartCastSongTimer();
        }

        /// <summary>
        /// Aligns the lineup with what the receiver reports. An empty song list sets the channel
        /// NotTuned. Songs while untuned or unknown set it Tuning. Songs on a different channel
        /// swap the channel but keep the current tune state.
        /// </summary>
        private void VerifyTuneState(List<CastTrackInfo> tracks, Channel channel)
        {
            if (!IsSongListEmpty(tracks))
            {
                if (this.lineupManager.TunedState == TunedState.Unknown || this.lineupManager.TunedState == TunedState.NotTuned)
                {
                    this.lineupManager.SetChannel(channel, TunedState.Tuning);
                }
                else if (channel != null && channel.Id != this.lineupManager.TunedChannel?.Id)
                {
                    this.lineupManager.SetChannel(channel, this.lineupManager.TunedState);
                }
            }
            else
            {
                this.lineupManager.SetChannel(channel, TunedState.NotTuned);
            }
        }
    }
}
