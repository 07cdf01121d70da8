/*
 * Builds the Audio Ad Completed event from several parts, in this order: identifiers, position and
 * duration as integers, the enum-based source and reason, the error details, and then the
 * channel's analytics items. When the event is sent through SegmentLogger.Track or Screen, the
 * session's analytics items follow after all of these. Nothing removes duplicates, so one event
 * can carry the same property name more than once.
 */
using Communication.Galaxie.Model;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// An audio ad stopped playing. The channel's analytics data follows the event's own
    /// properties.
    /// </summary>
    public class LogAudioAdCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Audio Ad Completed";
        private const string PROPERTY_PLAY_SESSION_ID = "play_session_id";
        private const string PROPERTY_AD_ID = "ad_id";
        private const string PROPERTY_POSITION = "position";
        private const string PROPERTY_DURATION = "duration";
        private const string PROPERTY_AD_SOURCE = "ad_source";
        private const string PROPERTY_COMPLETION_REASON = "completion_reason";
        private const string PROPERTY_ERROR_DETAILS = "error_details";

        public LogAudioAdCompleted(string playSessionId, string adId, AnalyticsData channelAnalyticsData, int position, int duration, AudioAdSource adSource, AudioAdCompletionReason completionReason, string errorDetails)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PLAY_SESSION_ID, playSessionId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AD_ID, adId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POSITION, position));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_DURATION, duration));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AD_SOURCE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(adSource.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_COMPLETION_REASON, SegmentUtils.ConvertCamelCaseToUpperUnderscore(completionReason.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ERROR_DETAILS, errorDetails));
            // Runs last, so channel items come after the event's own keys. A Number item "2.5"
            // becomes the double 2.5, while "2,5" fails the invariant-culture parse and is sent as
            // text.
            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, this.Properties);
        }
    }
}
