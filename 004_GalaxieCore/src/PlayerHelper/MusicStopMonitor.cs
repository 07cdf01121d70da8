/*
 * Watches the music player's tuning and playback states and turns stalls into log events.
 * Tuned-state changes from the lineup manager arrive through OnTunedStateChange, which sets the
 * log state and restarts the wait clock. CheckIfTuneStopNeeded is then told whether music is
 * playing. When playback is expected but has been absent for at least five seconds, an
 * interruption record goes to the interruption manager and a stop log is queued in
 * eventInProgress. That log is sent with its full waiting time when the state next changes or the
 * wait times out. After ten minutes the monitor sends a timeout log, force-ends the interruption
 * and raises OnStopMusic.
 */
using System;
using Communication.ErrorLogger;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs.ErrorLogger;
using Galaxie.Core.ServerLogs.Music;
using Stingray.UI.Network;
using Stingray.UI.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Galaxie.Core.PlayerHelper
{
    public class MusicStopMonitor : IMusicStopMonitor, IDisposable
    {
        /// <summary>
        /// MusicShouldBePlaying compares these values as integers, so NotTuned must stay first:
        /// every later state means playback is expected.
        /// </summary>
        public enum LogState
        {
            NotTuned,
            Tuning,
            Tuned,
            Playing,
            NotPlaying
        };

        /// <summary>
        /// Once playback has been missing this long, CheckIfTuneStopNeeded calls OnTimeout and the
        /// music is stopped.
        /// </summary>
        private static readonly TimeSpan MAX_WAIT_TIME = TimeSpan.FromMinutes(10);

        // Do not log slow tuning as an interruption only if the tuning takes longer than usual.
        // This is to remove potential false positive interruption log, which are mainly logged
        // in the middle of longer tune (due to network failure for example).
        private static readonly TimeSpan MIN_TIME_TUNING_FOR_LOG = TimeSpan.FromSeconds(5);

        private readonly IConnectivityService connectivityService;
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly ILineupManager lineupManager;
        private readonly IMusicInterruptionManager musicInterruptionManager;
        private readonly IPhoenixLogger phoenixLogger;
        private readonly ISystemTimeProvider timeProvider;

        /// <summary>
        /// When a log is sent, while the music is not playing, it is stored in this variable in order to update it
        /// later on in case it is stopped or resumed
        /// This variable is set to null when the interruption is no longer ongoing
        /// </summary>
        private PlaybackInterruptionLogInfo currentInterruptionLogInfo;

        /// <summary>
        /// Stop log created when a stall is detected but not yet sent. CompleteQueueEvent sends it
        /// once the state changes or a timeout occurs, so its WaitingTimeInSec covers the whole
        /// wait. It is null when nothing is pending.
        /// </summary>
        private LogMusicStopBase eventInProgress;
        private InterruptionReason lastErrorReason;
        private LogState logState;

        /// <summary>
        /// Start of the current wait. MaxValue makes the elapsed time negative, so no wait
        /// threshold is met before the first tuned-state change sets it.
        /// </summary>
        private DateTime stateStartedTime = DateTime.MaxValue;
        /// <summary>
        /// Set once an interruption is logged, so each stall is reported only once. It is cleared
        /// when music plays again or when tuning ends.
        /// </summary>
        private bool wasInterrupted;

        public MusicStopMonitor(
            IPhoenixLogger phoenixLogger,
            ILineupManager lineupManager,
            IMusicInterruptionManager musicInterruptionManager,
            IConnectivityService connectivityService,
            ISystemTimeProvider timeProvider)
        {
            this.phoenixLogger = instanceHolder.Hold(phoenixLogger);
            this.musicInterruptionManager = instanceHolder.Hold(musicInterruptionManager);
            this.connectivityService = instanceHolder.Hold(connectivityService);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.timeProvider = instanceHolder.Hold(timeProvider);

            // Tuned-state changes drive the state machine; Dispose removes this handler before
            // releasing the held instances.
            this.lineupManager.TunedStateChanged += OnTunedStateChange;
        }

        /// <summary>
        /// Starts with an empty handler so OnTimeout can raise it without a null check.
        /// </summary>
        public event Action OnStopMusic = () => { };

        /// <summary>
        /// Reason attached to the next interruption record while the device is connected. It is
        /// reset to None when tuning starts or ends, and when an interruption is resumed or
        /// force-ended.
        /// </summary>
        public InterruptionReason LastErrorReason { get => lastErrorReason; set => lastErrorReason = value; }

        public void CheckIfTuneStopNeeded(bool isMusicPlaying)
        {
            // Only playback observations move the state past Tuned: Tuned waits for the first
            // playing call, then Playing and NotPlaying follow isMusicPlaying. NotTuned and Tuning
            // change only through OnTunedStateChange.
            switch (logState)
            {
                case LogState.Tuned:
                    if (isMusicPlaying)
                    {
                        SetLogState(LogState.Playing);
                    }

                    break;
                case LogState.Playing:
                case LogState.NotPlaying:
                    // Going from NotPlaying to Playing completes the queued stop log here, before
                    // the wait clock is reset below, so its waiting time covers the full stall.
                    SetLogState(isMusicPlaying ? LogState.Playing : LogState.NotPlaying);
                    break;
                case LogState.NotTuned:
                    break;
                case LogState.Tuning:
                    break;
                default:
                    break;
            }

            // Holds the state as just updated by the switch above; it picks the kind of stop log
            // to queue.
            var previousLogState = logState;
            if (MusicShouldBePlaying)
            {
                if (!isMusicPlaying)
                {
                    // For Ads, the music stops while the state is still Playing
                    if (!IsCurrentTrackAnAd() && !wasInterrupted && WaitedMoreThan(MIN_TIME_TUNING_FOR_LOG))
                    {
                        // Example: music last seen playing at 0 s. A check at 3 s does nothing; at
                        // 6 s the threshold is met, an interruption is logged, and later checks
                        // skip this step until playback resumes.
                        wasInterrupted = true;
                        QueueInterruptionEvent(previousLogState);
                    }

                    // The clock is not reset while music is absent, so elapsed time keeps growing
                    // from the last playing call or state change up to the ten-minute limit.
                    if (WaitedMoreThan(MAX_WAIT_TIME))
                    {
                        OnTimeout();
                    }
                }
                else
                {
                    if (wasInterrupted)
                    {
                        LogPlaybackInterruptionResume();
                    }

                    // While music plays, the clock restarts on every call, so elapsed time
                    // measures the gap since playback was last seen.
                    stateStartedTime = timeProvider.Now();
                    wasInterrupted = false;
                }
            }
        }

        public void Dispose()
        {
            lineupManager.TunedStateChanged -= OnTunedStateChange;
            instanceHolder.Dispose();
        }

        private bool MusicShouldBePlaying => (int)logState > (int)LogState.NotTuned;

        private TimeSpan ElapsedWaitingTime => timeProvider.Now() - stateStartedTime;

        private bool IsCurrentTrackAnAd()
        {
            // A missing current track counts as not an ad.
            return lineupManager.CurrentTrack?.IsAds ?? false;
        }

        /// <summary>
        /// Takes and clears the pending log before sending, so it is sent at most once. inTimeout
        /// marks whether the ten-minute limit ended the wait.
        /// </summary>
        private void CompleteQueueEvent(bool inTimeout)
        {
            var logToSend = eventInProgress;
            eventInProgress = null;
            if (logToSend == null)
            {
                return;
            }

            logToSend.TimeOut = inTimeout;

            SendLogEvent(logToSend);
        }

        /// <summary>
        /// Logs a new interruption only if there was no previous ongoing interruption
        /// </summary>
        private void LogPlaybackInterruption()
        {
            // The once-per-stall rule is kept by the caller's wasInterrupted flag, not here. A
            // lost connection overrides the stored error reason.
            var newInterruption = new PlaybackInterruptionLogInfo
            {
                InterruptionDuration = ElapsedWaitingTime,
                InterruptionEventType = InterruptionEventType.Interrupted,
                InterruptionReason = connectivityService.IsConnected
                    ? lastErrorReason
                    : InterruptionReason.NoInternetConnection,
            };

            // Kept so that a later resume or force stop can update and resend the same record.
            currentInterruptionLogInfo = newInterruption;
            musicInterruptionManager.PlaybackInterruptionEvent(newInterruption);
        }

        /// <summary>
        /// Logs the end of an interruption, without waiting for the music to resume.
        /// This happens when the user stops the music in the middle of an interruption
        /// </summary>
        private void LogPlaybackInterruptionEnd()
        {
            // Does nothing when no interruption was logged, so tuning out during normal playback
            // sends no record.
            if (currentInterruptionLogInfo != null)
            {
                currentInterruptionLogInfo.InterruptionEventType = InterruptionEventType.ForceStopped;
                currentInterruptionLogInfo.InterruptionDuration = ElapsedWaitingTime;

                musicInterruptionManager.PlaybackInterruptionEvent(currentInterruptionLogInfo);

                lastErrorReason = InterruptionReason.None;
                currentInterruptionLogInfo = null;
            }
        }

        /// <summary>
        /// Logs an interruption with an Interruption Resume event type, when the Music service is resumed
        /// </summary>
        private void LogPlaybackInterruptionResume()
        {
            if (currentInterruptionLogInfo != null)
            {
                currentInterruptionLogInfo.InterruptionEventType = InterruptionEventType.Resumed;
                currentInterruptionLogInfo.InterruptionDuration = ElapsedWaitingTime;

                musicInterruptionManager.PlaybackInterruptionEvent(currentInterruptionLogInfo);

                lastErrorReason = InterruptionReason.None;
                currentInterruptionLogInfo = null;
            }
        }

        private void OnTimeout()
        {
            // The pending stop log, if any, is sent flagged as timed out before the separate
            // timeout log.
            CompleteQueueEvent(true);

            var timeout = new LogMusicStopTimeoutInfo
            {
                ChannelID = lineupManager.TunedChannel?.Id,
                TrackLineup = lineupManager.TrackLineup,
                TrackCount = lineupManager.TrackLineup.Tracks.Count,
                TimeOut = true
            };
            SendLogEvent(timeout);

            LogPlaybackInterruptionEnd();
            OnStopMusic();
        }

        private void OnTunedStateChange(TunedState tunedState)
        {
            // Each handled branch restarts the wait clock, so thresholds count from the latest
            // tuned-state change.
            switch (tunedState)
            {
                case TunedState.None:
                case TunedState.NotTuned:
                    // Tuning out ends any open interruption as force-stopped before the state and
                    // flags are reset.
                    LogPlaybackInterruptionEnd();
                    wasInterrupted = false;
                    lastErrorReason = InterruptionReason.None;
                    SetLogState(LogState.NotTuned);
                    stateStartedTime = timeProvider.Now();
                    break;
                case TunedState.Tuning:
                    lastErrorReason = InterruptionReason.None;
                    SetLogState(LogState.Tuning);
                    stateStartedTime = timeProvider.Now();
                    break;
                case TunedState.Tuned:
                    SetLogState(LogState.Tuned);
                    stateStartedTime = timeProvider.Now();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tunedState), tunedState, null);
            }
        }

        private void QueueInterruptionEvent(LogState state)
        {
            LogMusicStopBase logToQueue;
            // The log type reflects where playback stalled: during tuning, after tuning but before
            // the first play, or after playback had started. Any other state queues nothing and
            // logs no interruption.
            switch (state)
            {
                case LogState.Tuning:
                    logToQueue = new LogMusicStopTuningInfo
                    {
                        ChannelID = lineupManager.TunedChannel?.Id
                    };

                    break;
                case LogState.Tuned:
                    logToQueue = new LogMusicStopTuneInfo
                    {
                        ChannelID = lineupManager.TunedChannel?.Id,
                        TrackLineup = lineupManager.TrackLineup,
                        TrackCount = lineupManager.TrackLineup.Tracks.Count
                    };

                    break;
                case LogState.NotPlaying:
                    logToQueue = new LogMusicStopInterruptedInfo
                    {
                        ChannelID = lineupManager.TunedChannel?.Id,
                        TrackLineup = lineupManager.TrackLineup,
                        TrackCount = lineupManager.TrackLineup.Tracks.Count
                    };

                    break;
                default:
                    return;
            }

            LogPlaybackInterruption();
            // Any earlier pending log is sent first, so the new one can take its place.
            CompleteQueueEvent(false);
            eventInProgress = logToQueue;
        }

        private void SendLogEvent(LogMusicStopBase log)
        {
            log.CurrentTime = timeProvider.Now();
            // Whole seconds since the wait clock started; for example, 20.9 s elapsed gives 20.
            log.WaitingTimeInSec = (int)(log.CurrentTime - stateStartedTime).TotalSeconds;
            phoenixLogger.Log(log);
        }

        private void SetLogState(LogState newState)
        {
            // Repeated calls with the same state, such as NotPlaying on each check, leave the
            // pending log queued.
            if (newState != logState)
            {
                logState = newState;

                // Only complete the event if the state is different
                CompleteQueueEvent(false);
            }
        }

        private bool WaitedMoreThan(TimeSpan timespan)
        {
            return ElapsedWaitingTime >= timespan;
        }
    }
}
