/*
 * Builds a Segment event with no properties for when the shutdown timer fires.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogShutdownTimerTriggered : SegmentLog
    {
        private const string EVENT_NAME = "Shutdown Timer Triggered";

        public LogShutdownTimerTriggered()
        {
            Name = EVENT_NAME;
        }
    }
}
