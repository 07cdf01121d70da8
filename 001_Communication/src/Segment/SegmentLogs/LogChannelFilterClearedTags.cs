namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The channel filter was cleared.
    /// </summary>
    public class LogChannelFilterClearedTags : SegmentLog
    {
        private const string EVENT_NAME = "Channel Filter Cleared Tags";

        public LogChannelFilterClearedTags()
        {
            Name = EVENT_NAME;
        }
    }
}
