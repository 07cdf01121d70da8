/*
 * Builds the analytics event sent when a preroll ad does not play, with the reason as its one
 * string property.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A preroll ad was not played.
    /// </summary>
    public class LogPrerollAdSkipped : SegmentLog
    {
        private const string EVENT_NAME = "Preroll Ad Skipped";
        private const string PROPERTY_REASON = "reason";

        public LogPrerollAdSkipped(PrerollAdSkipReason reason)
        {
            Name = EVENT_NAME;
            // The reason is sent as its raw enum name with no case conversion. The
            // PrerollAdSkipReason names are already upper case with underscores, so NO_ADS is sent
            // as NO_ADS.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_REASON, reason.ToString()));
        }
    }
}
