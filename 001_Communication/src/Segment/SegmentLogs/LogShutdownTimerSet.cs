/*
 * Builds a Segment event with no properties for setting the shutdown timer.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogShutdownTimerSet : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Set";

        public LogShutdownTimerSet()
        {
            Name = EVENT_NAME;
        }
    }
}
