namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The car app was disconnected.
    /// </summary>
    public class LogCarSessionEnded : SegmentLog
    {
        private const string EVENT_NAME = "Car Session Ended";

        public LogCarSessionEnded()
        {
            Name = EVENT_NAME;
        }
    }
}
