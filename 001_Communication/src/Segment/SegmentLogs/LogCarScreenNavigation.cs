namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A screen of the car app was opened.
    /// </summary>
    public class LogCarScreenNavigation : SegmentLog
    {
        private const string EVENT_NAME = "Car Screen Navigation";
        private const string PROPERTY_MEDIA_ID = "media_id";

        public LogCarScreenNavigation(string mediaId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MEDIA_ID, mediaId));
        }
    }
}
