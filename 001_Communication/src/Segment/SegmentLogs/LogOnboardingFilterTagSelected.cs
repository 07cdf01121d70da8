/*
 * Builds the Segment event for selecting an onboarding filter tag. Its only property is the filter
 * id, unchanged.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOnboardingFilterTagSelected : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Tag Selected";
        private const string PROPERTY_FILTER_ID = "filter_id";

        public LogOnboardingFilterTagSelected(string filterId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FILTER_ID, filterId));
        }
    }
}
