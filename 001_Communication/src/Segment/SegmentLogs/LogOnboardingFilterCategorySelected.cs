/*
 * Builds the Segment event for selecting an onboarding filter category. Its only property is the
 * filter id, passed as given.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOnboardingFilterCategorySelected : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Category Selected";
        private const string PROPERTY_FILTER_ID = "filter_id";

        public LogOnboardingFilterCategorySelected(string filterId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FILTER_ID, filterId));
        }
    }
}
