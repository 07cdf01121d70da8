/*
 * Builds the Audio Content Completed event for one track: the play session, the track and artist
 * as text, position and duration as integers, and the completion reason, followed by the channel's
 * analytics items. Unlike the ad and skip events, this reason arrives as a string and is sent
 * unchanged, with no enum-name conversion.
 */
using Communication.Galaxie.Model;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A track of the tuned channel stopped playing, for the given reason. The channel's analytics
    /// data follows the event's own properties.
    /// </summary>
    public class LogAudioContentCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Audio Content Completed";
        private const string PROPERTY_PLAY_SESSION_ID = "play_session_id";
        private const string PROPERTY_TRACK_ID = "track_id";
        private const string PROPERTY_TRACK_TITLE = "track_title";
        private const string PROPERTY_ARTIST_NAME = "artist_name";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_DURATION = "duration";
        private const string PROPERTY_COMPLETION_REASON = "completion_reason";

        /// <summary>
        /// Position and duration are passed through as ints with no range check.
        /// </summary>
        public LogAudioContentCompleted(string playSessionId, string trackId, string trackTitle, string artistName, AnalyticsData channelAnalyticsData, int position, int duration, string completionReason)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TRACK_ID, trackId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TRACK_TITLE, trackTitle));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ARTIST_NAME, artistName));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_DURATION, duration));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_COMPLETION_REASON, completionReason));
            // Added last. A null channelAnalyticsData adds nothing, and each Number item that
            // parses, say "180", becomes a double, while other items stay text.
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, this.Properties);
        }
    }
}
