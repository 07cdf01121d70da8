/*
 * Builds the Car Tune event with the tuned channel's id and the media id, both as text in that
 * order, with no channel analytics items.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A channel was tuned from the car app.
    /// </summary>
    public class LogCarTune : SegmentLog
    {
        private const string EVENT_NAME = "Car Tune";
        private const string PROPERTY_CHANNEL_ID = "channel_id";
        private const string PROPERTY_MEDIA_ID = "media_id";

        public LogCarTune(string channelId, string mediaId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MEDIA_ID, mediaId));
        }
    }
}
