/*
 * Builds the Segment event for deleting a profile. The caller's profile count is sent as an
 * integer property.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogProfileDeleted : SegmentLog
    {
        private const string EVENT_NAME = "Profile Deleted";
        private const string PROPERTY_PROFILE_COUNT = "profile_count";

        public LogProfileDeleted(int profileCount)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogIntProperty(PROPERTY_PROFILE_COUNT, profileCount));
        }
    }
}
