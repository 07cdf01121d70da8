namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A preroll ad played to its end.
    /// </summary>
    public class LogPrerollAdCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Preroll Ad Completed";

        public LogPrerollAdCompleted()
        {
            Name = EVENT_NAME;
        }
    }
}
