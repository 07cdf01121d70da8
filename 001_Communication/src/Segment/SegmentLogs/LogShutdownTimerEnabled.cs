/*
 * Builds a Segment event with no properties for enabling the shutdown timer.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogShutdownTimerEnabled : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Enabled";

        public LogShutdownTimerEnabled()
        {
            Name = EVENT_NAME;
        }
    }
}
