/*
 * Turns player and lineup changes into play-log events (tune start, tune stop and song play) and
 * hands each non-empty batch to logQuery. At construction it subscribes to playerInfo CurrentTime,
 * lineupManager CurrentTrack and TunedStateChanged. OnCurrentTimeChanged keeps the furthest
 * playback position seen for the current track. On a track change in music mode,
 * OnCurrentTrackChanged builds, in order, an optional tune-start event, a stop event for the
 * previous track carrying that furthest position, and a start event for the new track, then sends
 * them as one batch. A Tuned state arms the tune-start for the next track, while Tuning or
 * NotTuned sends a tune-stop for the last token and clears it.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Utils;
using Stingray.UI.Logging;
using Stingray.UI.Core.API.Utils.Time;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.Royalties
{
    public class RoyaltiesManager
    {
        private const string LOG_CHANNEL = "RoyaltiesManager";

        private readonly IAudioQualityManager audioQualityManager;
        private readonly ILineupManager lineupManager;
        private readonly ILogQuery logQuery;
        private readonly IPlayerInfo playerInfo;
        private readonly ISystemTimeProvider timeProvider;

        /// <summary>
        /// Captured on each track change after the previous track's stop event is built, so a stop
        /// event reports the quality that was current when that track started.
        /// </summary>
        private AudioQuality currentAudioQuality;
        private TunableTrack currentTrack;
        private Binding lineupManagerBindings;
        /// <summary>
        /// Set by a Tuned state and cleared once a tune-start is emitted, so only one tune-start
        /// follows each tune.
        /// </summary>
        private bool needToLogTuneEvent;
        private Binding playerInfoBindings;
        /// <summary>
        /// Furthest position reached in the current track; it only grows between track changes.
        /// </summary>
        private TimeSpan currentTrackProgress = TimeSpan.Zero;
        /// <summary>
        /// Token from the most recent non-null track; cleared after a tune-stop so that stop is not
        /// sent twice.
        /// </summary>
        private string tunedToken;

        public RoyaltiesManager
        (
            IPlayerInfo playerInfo,
            ILineupManager lineupManager,
            ILogQuery logQuery,
            ISystemTimeProvider timeProvider,
            IAudioQualityManager audioQualityManager
        )
        {
            this.playerInfo = playerInfo ?? throw new ArgumentNullException(nameof(playerInfo));
            this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            this.logQuery = logQuery ?? throw new ArgumentNullException(nameof(logQuery));
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.audioQualityManager = audioQualityManager ?? throw new ArgumentNullException(nameof(audioQualityManager));

            InitEventHandlers();
        }

        private SongPlayLogEvent CreateSongPlayLogEvent(TunableTrack track, TimeSpan listeningDuration, NextTrackAction action, PlayoutAction playoutAction)
        {
            // Example: Duration 200.4 s, Offset 20 s and listening 150 s give songDuration 200,
            // durationPlayed 130 and expectedDurationPlayed 180. Math.Round rounds halves to even,
            // so 2.5 becomes 2.
            int songDuration = (int) Math.Round(track.Duration.TotalSeconds);
            int durationPlayed = (int) Math.Round(listeningDuration.TotalSeconds - track.Offset.TotalSeconds);
            int expectedDurationPlayed = (int) Math.Round(track.Duration.TotalSeconds - track.Offset.TotalSeconds);

            // The value is negative when listening ended before the offset, for example 10 s
            // listened with a 20 s offset gives -10, which is clamped to 0.
            if (durationPlayed < 0)
            {
                Logs.Warning("SongPlayEvent: DurationPlayed was negative", LOG_CHANNEL);
                durationPlayed = 0;
            }

            // A value within one second of the full song length is snapped to it, for example 199
            // or 201 against 200 becomes 200. The comparison is against songDuration, not against
            // expectedDurationPlayed.
            if (Math.Abs(durationPlayed - songDuration) <= 1)
            {
                durationPlayed = songDuration;
            }

            SongPlayLogEvent logEvent = new SongPlayLogEvent
            {
                TunedToken = track.TunedToken,
                ClientTime = timeProvider.Now(),
                SongId = track.Id,
                SongDuration = songDuration,
                DurationPlayed = durationPlayed,
                ExpectedDurationPlayed = expectedDurationPlayed,
                IsMessaging = track.IsAds,
                NextSongActionType = action,
                PlayoutAction = playoutAction,
                AudioQuality = currentAudioQuality
            };
            return logEvent;
        }

        private TuneStartLogEvent CreateTuneStartLogEvent()
        {
            return new TuneStartLogEvent
            {
                TunedToken = tunedToken,
                ClientTime = timeProvider.Now()
            };
        }

        private TuneStopLogEvent CreateTuneStopLogEvent()
        {
            return new TuneStopLogEvent
            {
                TunedToken = tunedToken,
                ClientTime = timeProvider.Now()
            };
        }

        private void InitEventHandlers()
        {
            playerInfoBindings = new Binding(playerInfo);
            playerInfoBindings.Bind(nameof(IPlayerInfo.CurrentTime), OnCurrentTimeChanged);

            lineupManagerBindings = new Binding(lineupManager);
            lineupManagerBindings.Bind(nameof(ILineupManager.CurrentTrack), OnCurrentTrackChanged);
            lineupManager.TunedStateChanged += OnTunedStateChanged;
        }

        private void LogSongPlayedStart(ICollection<IPlayLogEvent> playLogEvents, TunableTrack track)
        {
            // Ads and a missing track get no start event.
            if (track == null || track.IsAds) return;

            // Passing the full Duration as the listening time makes the start event's
            // DurationPlayed equal Duration minus Offset, rounded.
            playLogEvents.Add(CreateSongPlayLogEvent(track, track.Duration, NextTrackAction.None, PlayoutAction.Play));
        }

        private void LogSongPlayedStop(ICollection<IPlayLogEvent> playLogEvents, TunableTrack track, TimeSpan listeningDuration)
        {
            // Stop events are built only while the lineup is in music mode and there was a
            // previous track.
            if (track == null || lineupManager.CurrentListeningMode != ListeningMode.Music) return;

            // Ads are logged only when they played to completion, and always with
            // PlayoutAction.Play.
            if (track.IsAds)
            {
                if (track.EndReason == TrackEndReason.Completed)
                {
                    playLogEvents.Add(CreateSongPlayLogEvent(track, listeningDuration, NextTrackAction.None, PlayoutAction.Play));
                }
            }
            else
            {
                NextTrackAction nextTrackAction;
                PlayoutAction playoutAction;
                switch (track.EndReason)
                {
                    case TrackEndReason.Completed:
                        nextTrackAction = NextTrackAction.None;
                        playoutAction = PlayoutAction.Stop;
                        break;
                    case TrackEndReason.Stop:
                        nextTrackAction = NextTrackAction.None;
                        playoutAction = PlayoutAction.PlayOrStop;
                        break;
                    case TrackEndReason.Skip:
                        nextTrackAction = NextTrackAction.RateSkip;
                        playoutAction = PlayoutAction.PlayOrStop;
                        break;
                    case TrackEndReason.BanSong:
                        nextTrackAction = NextTrackAction.RateSkipSong;
                        playoutAction = PlayoutAction.PlayOrStop;
                        break;
                    case TrackEndReason.BanArtist:
                        nextTrackAction = NextTrackAction.RateSkipArtist;
                        playoutAction = PlayoutAction.PlayOrStop;
                        break;
                    case TrackEndReason.Error:
                        nextTrackAction = NextTrackAction.PlayError;
                        playoutAction = PlayoutAction.PlayOrStop;
                        break;
                    // A track that ended because of Chromecast produces no event.
                    case TrackEndReason.Chromecast:
                        return;
                    // Any unlisted end reason logs a warning and produces no event.
                    default:
                        Logs.Warning
                        (
                            $"Track End Reason unspecified {track.EndReason}",
                            LOG_CHANNEL
                        );
                        return;
                }

                playLogEvents.Add(CreateSongPlayLogEvent(track, listeningDuration, nextTrackAction, playoutAction));
            }
        }

        private void OnCurrentTimeChanged()
        {
            if (playerInfo.CurrentTime > currentTrackProgress)
            {
                currentTrackProgress = playerInfo.CurrentTime;
            }
        }

        private void OnCurrentTrackChanged()
        {
            TunableTrack track = lineupManager.CurrentTrack;
            // A track with this id is treated as no track, so it ends the previous track without
            // starting a new one.
            if (track?.Id == "radioTrack")
            {
                track = null;
            }

            List<IPlayLogEvent> logs = new List<IPlayLogEvent>();
            // Both null counts as equal, so nothing is built. Outside music mode the list stays
            // empty and SendLogs sends nothing.
            if (!Equals(track, currentTrack) && (lineupManager.CurrentListeningMode == ListeningMode.Music))
            {
                // The token is updated first so that the tune-start built just after carries the
                // new track's token.
                if (track != null)
                {
                    tunedToken = track.TunedToken;
                }

                // When the new track is null, the tune-start stays armed for the next real track.
                if (needToLogTuneEvent && track != null)
                {
                    logs.Add(CreateTuneStartLogEvent());
                    needToLogTuneEvent = false;
                }

                // This runs before currentTrack is replaced, so it describes the outgoing track
                // with its furthest progress.
                LogSongPlayedStop(logs, currentTrack, currentTrackProgress);

                currentAudioQuality = audioQualityManager.CurrentAudioQuality;
                currentTrack = track;
                currentTrackProgress = TimeSpan.MaxValue;

                LogSongPlayedStart(logs, currentTrack);

                // The new track's furthest position starts from zero.
                currentTrackProgress = TimeSpan.Zero;
            }
            SendLogs(logs);
        }

        private void OnTunedStateChanged(TunedState tunedState)
        {
            switch (tunedState)
            {
                case TunedState.Tuned:
                    needToLogTuneEvent = true;
                    break;
                case TunedState.Tuning:
                case TunedState.NotTuned:
                {
                    // Repeated Tuning or NotTuned states send one tune-stop only, because the
                    // token is cleared until a new track sets it again.
                    if (!string.IsNullOrEmpty(tunedToken))
                    {
                        SendLogs(new List<IPlayLogEvent> {CreateTuneStopLogEvent()});
                        tunedToken = null;
                    }
                    break;
                }
            }
        }

        private void SendLogs(ICollection<IPlayLogEvent> playLogEvents)
        {
            // Empty batches are never passed to logQuery.
            if (playLogEvents.Count > 0)
            {
                logQuery.LogPlayEvents(playLogEvents);
            }
        }
    }
}
