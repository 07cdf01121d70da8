/*
 * Builds the Segment event for creating a profile. The caller's profile count is sent as an
 * integer property.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogProfileCreated : SegmentLog
    {
        private const string EVENT_NAME = "Profile Created";
        private const string PROPERTY_PROFILE_COUNT = "profile_count";

        public LogProfileCreated(int profileCount)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogIntProperty(PROPERTY_PROFILE_COUNT, profileCount));
        }
    }
}
