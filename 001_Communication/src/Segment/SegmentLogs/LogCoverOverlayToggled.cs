namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The overlay of the player cover was shown or hidden.
    /// </summary>
    public class LogCoverOverlayToggled : SegmentLog
    {
        private const string EVENT_NAME = "Cover Overlay Toggled";
        private const string PROPERTY_FROM = "from";

        public LogCoverOverlayToggled(CoverOverlayToggleFrom from)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }
}
