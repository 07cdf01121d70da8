/*
 * Builds a Segment event with no properties for switching profiles.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogProfileSwitched : SegmentLog
    {
        private const string EVENT_NAME = "Profile Switched";

        public LogProfileSwitched()
        {
            Name = EVENT_NAME;
        }
    }
}
