using Communication.Galaxie.Model;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Playback of the tuned channel is still going (sent as a heartbeat). The channel's analytics
    /// data follows the event's own properties.
    /// </summary>
    public class LogAudioPlaybackPlaying : SegmentLog
    {
        private const string EVENT_NAME = "Audio Playback Playing";
        private const string PROPERTY_PLAY_SESSION_ID = "play_session_id";
        private const string PROPERTY_VOLUME = "volume";
        private const string PROPERTY_AUDIO_QUALITY = "audio_quality";

        public LogAudioPlaybackPlaying(string playSessionId, AnalyticsData channelAnalyticsData, int volume, string audioQuality)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_VOLUME, volume));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUDIO_QUALITY, audioQuality));
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, this.Properties);
        }
    }
}
