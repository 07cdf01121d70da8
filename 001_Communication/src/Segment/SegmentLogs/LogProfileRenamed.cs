/*
 * Builds a Segment event with no properties for renaming a profile.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogProfileRenamed : SegmentLog
    {
        private const string EVENT_NAME = "Profile Renamed";

        public LogProfileRenamed()
        {
            Name = EVENT_NAME;
        }
    }
}
