/*
 * Builds the Segment event for a completed share, recording the target app name as given.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogShareCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Share Completed";
        private const string PROPERTY_TARGET_APP = "target_app";

        public LogShareCompleted(string targetApp)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TARGET_APP, targetApp));
        }
    }
}
