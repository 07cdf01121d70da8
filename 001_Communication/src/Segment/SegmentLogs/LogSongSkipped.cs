/*
 * Builds the Segment event for a skipped song. The skip reason is converted to upper underscore
 * form by SegmentUtils.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSongSkipped : SegmentLog
    {
        private const string EVENT_NAME = "Song Skipped";
        private const string PROPERTY_SKIP_REASON = "skip_reason";

        public LogSongSkipped(SkipReason reason)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SKIP_REASON, SegmentUtils.ConvertCamelCaseToUpperUnderscore(reason.ToString())));
        }
    }
}
