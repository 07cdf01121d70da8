/*
 * Builds a Segment event with no properties reporting that onboarding failed to load.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOnboardingLoadFailed : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Load Failed";

        public LogOnboardingLoadFailed()
        {
            Name = EVENT_NAME;
        }
    }
}
