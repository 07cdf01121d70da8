/*
 * Builds a Segment event with no properties for the end of the sleep timer.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSleepTimerEnded : SegmentLog
    {
        private const string EVENT_NAME = "Sleep Timer Ended";

        public LogSleepTimerEnded()
        {
            Name = EVENT_NAME;
        }
    }
}
