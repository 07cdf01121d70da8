/*
 * Records one play of a song or message in a tuned channel. AddToProto converts each property to
 * its proto field and appends one event to the request's song play list, so calling it twice adds
 * two events.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// How long a song (or message) of a tuned channel was played and how it ended.
    /// </summary>
    public class SongPlayLogEvent : IPlayLogEvent
    {
        public DateTime ClientTime { get; set; }
        public string PlaySessionId { get; set; }
        public string TunedToken { get; set; }
        public string SongId { get; set; }
        public int SongDuration { get; set; }
        public int DurationPlayed { get; set; }
        public int ExpectedDurationPlayed { get; set; }
        public bool IsMessaging { get; set; }
        public NextTrackAction NextSongActionType { get; set; }
        public PlayoutAction PlayoutAction { get; set; }
        public AudioQuality AudioQuality { get; set; }

        public void AddToProto(LogPlayEventsRequest proto)
        {
            // PlayoutAction is cast through int, so its numeric values must match those of the
            // proto enum. The time and the other enums go through ProtobufUtil converters.
            var songPlayEvent = new GSongPlayEvent
            {
                tuned_token = TunedToken,
                client_time = ProtobufUtil.ToProtoTime(ClientTime),
                song_id = SongId,
                song_duration_sec = SongDuration,
                duration_played_sec = DurationPlayed,
                expected_duration_played_sec = ExpectedDurationPlayed,
                is_messaging = IsMessaging,
                next_song_action = ProtobufUtil.ToProtoNextSongAction(NextSongActionType),
                playout_action = (GPlayoutAction.Enum)(int)PlayoutAction,
                audio_quality = ProtobufUtil.ToProtoAudioQuality(AudioQuality)
            };
            // A null or empty play session id leaves the proto field unset instead of sending an
            // empty string.
            if (!string.IsNullOrEmpty(PlaySessionId))
            {
                songPlayEvent.play_session_id = PlaySessionId;
            }
            proto.song_play_event.Add(songPlayEvent);
        }
    }
}
