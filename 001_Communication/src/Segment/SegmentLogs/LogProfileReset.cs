/*
 * Builds a Segment event with no properties for resetting a profile.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogProfileReset : SegmentLog
    {
        private const string EVENT_NAME = "Profile Reset";

        public LogProfileReset()
        {
            Name = EVENT_NAME;
        }
    }
}
