/*
 * Builds a Segment event with no properties for dismissing the onboarding filter overlay.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOnboardingFilterOverlayDismissed : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Overlay Dismissed";

        public LogOnboardingFilterOverlayDismissed()
        {
            Name = EVENT_NAME;
        }
    }
}
