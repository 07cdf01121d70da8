/*
 * Sends playback analytics events to segmentLogger for play sessions, tracks and interruptions. A
 * Tuned state opens a session with a new GUID id, the current audio quality and the channel, and
 * starts a heartbeat on the UI thread queue that logs a playing event each interval. Tuning or
 * NotTuned closes the session: it logs completion for the current track and a playback-completed
 * event, then clears the session state. Track changes in music mode log completion for the old
 * track and a start for the new one, and CurrentTime updates keep the furthest position reached.
 * Interruption events pause, resume or stop the heartbeat and log matching events, but only inside
 * a started session.
 */
using System;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Audio;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.ServerLogs.Music
{
    public class MusicLogManager
    {
        /// <summary>
        /// 10 * 1000 = 10000, the delay passed to every PostDelayed call for the heartbeat.
        /// </summary>
        private const int HEARTBEAT_INTERVAL = 10 * 1000;

        private readonly IAudioQualityManager audioQualityManager;
        private readonly ILineupManager lineupManager;
        private readonly IPlayerInfo playerInfo;
        private readonly ISegmentLogger segmentLogger;
        private readonly IAudioController audioController;
        private readonly IMusicInterruptionManager musicInterruptionManager;
        private readonly IUIThreadQueue thread;
        private readonly IPhoenixLogger phoenixLogger;

        private TunableTrack currentTrack;
        private Binding lineupManagerBindings;
        private Binding playerInfoBindings;

        /// <summary>
        /// Empty between sessions and replaced with a fresh GUID string on each Tuned state that
        /// has a channel.
        /// </summary>
        private string playSessionID = "";
        private TimeSpan currentTrackProgress = TimeSpan.Zero;
        /// <summary>
        /// Guards against scheduling a second heartbeat chain, and is checked again by each
        /// heartbeat before it logs.
        /// </summary>
        private bool heartbeatActive;
        private Channel tunedChannel;
        /// <summary>
        /// True only between a Tuned state with a non-null channel and the next Tuning or NotTuned
        /// state.
        /// </summary>
        private bool playSessionStarted;
        private string currentAudioQuality;

        public MusicLogManager
        (
            IPlayerInfo playerInfo,
            ILineupManager lineupManager,
            IAudioQualityManager audioQualityManager,
            IAudioController audioController,
            ISegmentLogger segmentLogger,
            IMusicInterruptionManager musicInterruptionManager,
            IUIThreadQueue thread,
            IPhoenixLogger phoenixLogger
        )
        {
            this.playerInfo = playerInfo ?? throw new ArgumentNullException(nameof(playerInfo));
            this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            this.audioQualityManager = audioQualityManager ?? throw new ArgumentNullException(nameof(audioQualityManager));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
            this.audioController = audioController ?? throw new ArgumentNullException(nameof(audioController));
            this.musicInterruptionManager = musicInterruptionManager ?? throw new ArgumentNullException(nameof(musicInterruptionManager));
            this.phoenixLogger = phoenixLogger ?? throw new ArgumentNullException(nameof(phoenixLogger));
            this.thread = thread ?? throw new ArgumentNullException(nameof(thread));
            InitEventHandlers();
        }

        private void InitEventHandlers()
        {
            playerInfoBindings = new Binding(playerInfo);
            playerInfoBindings.Bind(nameof(IPlayerInfo.CurrentTime), OnCurrentTimeChanged);

            lineupManagerBindings = new Binding(lineupManager);
            lineupManagerBindings.Bind(nameof(ILineupManager.CurrentTrack), OnCurrentTrackChanged);
            lineupManager.TunedStateChanged += OnTunedStateChanged;

            musicInterruptionManager.LogPlaybackInterruptionEvent += LogPlaybackInterruptionEvent;
        }

        #region Event_Handlers

        private void OnCurrentTrackChanged()
        {
            TunableTrack track = lineupManager.CurrentTrack;
            // Progress is reset to zero before the start event is built, so a start event always
            // reports position 0.
            if (!Equals(track, currentTrack) && (lineupManager.CurrentListeningMode == ListeningMode.Music))
            {
                // This runs before the reset, so the old track's completion carries the furthest
                // position it reached.
                LogAudioContentCompleted(currentTrack);

                currentTrack = track;
                currentTrackProgress = TimeSpan.Zero;

                LogAudioContentStarted(currentTrack);
            }
        }

        private void OnTunedStateChanged(TunedState tunedState)
        {
            switch (tunedState)
            {
                case TunedState.Tuned:
                    LogAudioPlaybackStarted();
                    break;
                case TunedState.Tuning:
                case TunedState.NotTuned:
                    LogAudioPlaybackCompleted();
                    break;
                default:
                    break;
            }
        }

        private void OnCurrentTimeChanged()
        {
            if (playerInfo.CurrentTime > currentTrackProgress)
            {
                currentTrackProgress = playerInfo.CurrentTime;
            }
        }

        #endregion

        #region Log

        private void LogAudioContentStarted(TunableTrack track)
        {
            // Ads get no start event but still get an ad-completed event when they end.
            if (track == null || track.IsAds) return;

            LogAudioContentStarted logAudioContentStarted = new LogAudioContentStarted
            (
                playSessionID,
                track.Id,
                track.Title,
                track.ArtistDisplayWithNames,
                tunedChannel.AnalyticsData,
                (int) currentTrackProgress.TotalSeconds,
                (int) currentTrack.Duration.TotalSeconds
            );

            segmentLogger.Track(logAudioContentStarted);
        }

        private void LogAudioContentCompleted(TunableTrack track)
        {
            if (track == null || lineupManager.CurrentListeningMode != ListeningMode.Music) return;

            ContentCompleteReason reason = track.EndReason.ToContentCompleteReason();

            if (!track.IsAds)
            {
                // A skip maps to a skip event followed by a completed event for the same track, so
                // a skipped track produces two events; a null reason produces only the completion.
                AudioSkipReason? skipReason = reason.ToAudioSkipReason();

                if (skipReason != null)
                {
                    LogAudioContentSkipped skipEvent = new LogAudioContentSkipped
                    (
                        playSessionID,
                        track.Id,
                        track.Title,
                        track.ArtistDisplayWithNames,
                        tunedChannel.AnalyticsData,
                        (int) currentTrackProgress.TotalSeconds,
                        (int) this.currentTrack.Duration.TotalSeconds,
                        skipReason.Value
                    );

                    segmentLogger.Track(skipEvent);
                }

                LogAudioContentCompleted logAudioContentCompleted = new LogAudioContentCompleted
                (
                    playSessionID,
                    track.Id,
                    track.Title,
                    track.ArtistDisplayWithNames,
                    tunedChannel.AnalyticsData,
                    (int) currentTrackProgress.TotalSeconds,
                    (int) this.currentTrack.Duration.TotalSeconds,
                    reason.ToString()
                );

                segmentLogger.Track(logAudioContentCompleted);
            }
            else
            {
                AudioAdCompletionReason completionReason;

                // A failed-to-play flag takes precedence over the end reason.
                if (track.AudioAdFailedToPlay)
                {
                    completionReason = AudioAdCompletionReason.Failed;
                }
                else
                {
                    switch (reason)
                    {
                        case ContentCompleteReason.Completed:
                            completionReason = AudioAdCompletionReason.Completed;
                            break;
                        case ContentCompleteReason.Stopped:
                        case ContentCompleteReason.Skipped:
                        case ContentCompleteReason.BannedArtist:
                        case ContentCompleteReason.Thumb:
                        case ContentCompleteReason.PoorConnection:
                            completionReason = AudioAdCompletionReason.Interrupted;
                            break;
                        default:
                            // Any other end reason (a banned track, an error) throws here, on the event
                            // handler's call stack.
                            throw new ArgumentOutOfRangeException();
                    }
                }

                LogAudioAdCompleted logAudioAdCompleted = new LogAudioAdCompleted
                (
                    playSessionID,
                    track.Id,
                    tunedChannel.AnalyticsData,
                    (int) currentTrackProgress.TotalSeconds,
                    (int) currentTrack.Duration.TotalSeconds,
                    track.AudioAdSource,
                    completionReason,
                    track.AudioAdErrorDetails
                );

                segmentLogger.Track(logAudioAdCompleted);
            }
        }

        private void LogAudioPlaybackStarted()
        {
            // The channel is captured at tune time and reused by every event in the session until
            // it is closed.
            tunedChannel = lineupManager.TunedChannel;

            // With no tuned channel, no session is opened and no heartbeat starts.
            if (tunedChannel != null)
            {
                playSessionID = GeneratePlaySessionId();
                currentAudioQuality = audioQualityManager.CurrentAudioQuality.ToString();

                AnalyticsData analyticsData = segmentLogger.SessionAnalyticsInfo;
                // With null AnalyticsItems the ?. comparison yields false, so only a null object
                // or an empty list is reported. In either case the playback-started event is still
                // tracked.
                if (analyticsData == null || analyticsData.AnalyticsItems?.Count == 0)
                {
                    phoenixLogger.Log(new LogBadAnalyticData
                    {
                        From = "Log Audio Started", Message = "Log Audio Started: AnalyticsData is NULL "
                    });
                }

                segmentLogger.Track(new LogAudioPlaybackStarted
                (
                    playSessionID,
                    tunedChannel.AnalyticsData,
                    GetVolume(),
                    currentAudioQuality
                ));

                playSessionStarted = true;
                StartHeartbeat();
            }
        }

        private void LogAudioPlaybackCompleted()
        {
            // The heartbeat is stopped even when no session was started.
            StopHeartbeat();

            if (playSessionStarted)
            {
                // The open track is completed here so it still gets an event. It is then cleared,
                // so the next track change treats it as having no previous track.
                if (currentTrack != null)
                {
                    LogAudioContentCompleted(currentTrack);
                    currentTrack = null;
                }

                segmentLogger.Track(new LogAudioPlaybackCompleted
                (
                    playSessionID,
                    tunedChannel.AnalyticsData,
                    GetVolume(),
                    currentAudioQuality
                ));
            }

            // Session fields are reset on every Tuning or NotTuned state, whether or not a session
            // was open.
            playSessionID = "";
            currentAudioQuality = "";
            tunedChannel = null;
            playSessionStarted = false;
        }

        private void LogAudioPlaybackPlaying()
        {
            segmentLogger.Track(new LogAudioPlaybackPlaying
                (
                    playSessionID,
                    tunedChannel.AnalyticsData,
                    GetVolume(),
                    currentAudioQuality
                )
            );
        }

        private void LogPlaybackInterruptionEvent(PlaybackInterruptionLogInfo interruptionLogInfo)
        {
            // Interruption events outside a session are ignored, and types not listed below do
            // nothing.
            if (!playSessionStarted) return;

            switch (interruptionLogInfo.InterruptionEventType)
            {
                case InterruptionEventType.Interrupted:
                    // Stopping the heartbeat means no playing events are logged during an
                    // interruption; Resumed restarts it.
                    StopHeartbeat();
                    segmentLogger.Track(new LogAudioPlaybackInterrupted
                        (
                            playSessionID,
                            tunedChannel.AnalyticsData,
                            GetVolume(),
                            currentAudioQuality,
                            interruptionLogInfo.InterruptionReason.ToString(),
                            (int) interruptionLogInfo.InterruptionDuration.TotalSeconds
                        )
                    );
                    break;
                case InterruptionEventType.Resumed:
                    StartHeartbeat();
                    segmentLogger.Track(new LogAudioPlaybackResumed
                        (
                            playSessionID,
                            tunedChannel.AnalyticsData,
                            GetVolume(),
                            currentAudioQuality,
                            interruptionLogInfo.InterruptionReason.ToString(),
                            (int) interruptionLogInfo.InterruptionDuration.TotalSeconds
                        )
                    );
                    break;
                case InterruptionEventType.ForceStopped:
                    StopHeartbeat();
                    segmentLogger.Track(new LogAudioPlaybackForceStopped
                        (
                            playSessionID,
                            tunedChannel.AnalyticsData,
                            GetVolume(),
                            currentAudioQuality,
                            interruptionLogInfo.InterruptionReason.ToString(),
                            (int) interruptionLogInfo.InterruptionDuration.TotalSeconds
                        )
                    );
                    break;
            }
        }

        private void StartHeartbeat()
        {
            // An active heartbeat is not posted again, so only one delayed chain exists at a time.
            if (heartbeatActive) return;
            heartbeatActive = true;
            thread.PostDelayed(OnHeartbeat, HEARTBEAT_INTERVAL);
        }

        private void StopHeartbeat()
        {
            thread.Cancel(OnHeartbeat);
            // Clearing the flag makes any heartbeat that still fires return at its first check,
            // which ends the chain.
            heartbeatActive = false;
        }

        private void OnHeartbeat()
        {
            if (!heartbeatActive) return;

            LogAudioPlaybackPlaying();
            // Each heartbeat reschedules itself, so playing events repeat every interval until the
            // flag is cleared.
            thread.PostDelayed(OnHeartbeat, HEARTBEAT_INTERVAL);
        }

        #endregion

        #region utils

        private int GetVolume()
        {
            // The volume is scaled by 100 and truncated, for example 0.456 gives 45.
            return (int) (audioController.SystemVolume * 100);
        }

        private static string GeneratePlaySessionId()
        {
            // A random GUID string gives each play session its own id.
            return Guid.NewGuid().ToString();
        }

        #endregion
    }
}
