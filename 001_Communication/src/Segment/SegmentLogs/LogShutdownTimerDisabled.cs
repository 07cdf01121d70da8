/*
 * Builds a Segment event with no properties for disabling the shutdown timer.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogShutdownTimerDisabled : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Disabled";

        public LogShutdownTimerDisabled()
        {
            Name = EVENT_NAME;
        }
    }
}
