using Communication.Segment.SegmentLogs;

namespace Communication.Segment
{
    /// <summary>
    /// A screen shown to the user, by its screen id, for ISegmentLogger.Screen.
    /// </summary>
    public class SegmentScreen : SegmentLog
    {
        public SegmentScreen(string screenId)
        {
            Name = screenId;
        }
    }
}
