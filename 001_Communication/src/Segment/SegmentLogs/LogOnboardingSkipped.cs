/*
 * Builds the Segment event for skipping onboarding, recording the page the skip happened on.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOnboardingSkipped : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Skipped";
        private const string PROPERTY_PAGE = "page";

        public LogOnboardingSkipped(string page)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_PAGE, page));
        }
    }
}
