namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The car app was connected.
    /// </summary>
    public class LogCarSessionStarted : SegmentLog
    {
        private const string EVENT_NAME = "Car Session Started";

        public LogCarSessionStarted()
        {
            Name = EVENT_NAME;
        }
    }
}
