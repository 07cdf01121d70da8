namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A preroll ad started.
    /// </summary>
    public class LogPrerollAdStarted : SegmentLog
    {
        private const string EVENT_NAME = "Preroll Ad Started";

        public LogPrerollAdStarted()
        {
            Name = EVENT_NAME;
        }
    }
}
