/*
 * Builds the Audio Playback Force Stopped event: play session, volume, audio quality, interruption
 * reason and interruption duration, then the channel's analytics items. Its properties match the
 * interrupted and resumed events key for key, and only the event name differs.
 */
using Communication.Galaxie.Model;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Playback of the tuned channel was stopped by an interruption. The channel's analytics data
    /// follows the event's own properties.
    /// </summary>
    public class LogAudioPlaybackForceStopped : SegmentLog
    {
        private const string EVENT_NAME = "Audio Playback Force Stopped";
        private const string PROPERTY_PLAY_SESSION_ID = "play_session_id";
        private const string PROPERTY_VOLUME = "volume";
        private const string PROPERTY_AUDIO_QUALITY = "audio_quality";
        private const string PROPERTY_INTERRUPTION_REASON = "interruption_reason";
        private const string PROPERTY_INTERRUPTION_DURATION = "interruption_duration";

        public LogAudioPlaybackForceStopped(string playSessionId, AnalyticsData channelAnalyticsData, int volume, string audioQuality, string interruptionReason, int interruptionDuration)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_VOLUME, volume));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUDIO_QUALITY, audioQuality));
            // The interruption reason is a free string sent as given, with no enum-name
            // conversion.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_INTERRUPTION_REASON, interruptionReason));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_INTERRUPTION_DURATION, interruptionDuration));
            // Channel items follow interruption_duration; null channel data adds none.
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, this.Properties);
        }
    }
}
