/*
 * Builds a Segment event with no properties for a click on the onboarding filter overlay.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOnboardingFilterOverlayClicked : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Overlay Clicked";

        public LogOnboardingFilterOverlayClicked()
        {
            Name = EVENT_NAME;
        }
    }
}
