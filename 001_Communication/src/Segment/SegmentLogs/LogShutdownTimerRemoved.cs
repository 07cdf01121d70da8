/*
 * Builds a Segment event with no properties for removing the shutdown timer.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogShutdownTimerRemoved : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Removed";

        public LogShutdownTimerRemoved()
        {
            Name = EVENT_NAME;
        }
    }
}
