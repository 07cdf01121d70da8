/*
 * Builds the Channel Filter Added Tag event with the tag's id as text and its position in the
 * filter as an integer.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A tag was added to the channel filter.
    /// </summary>
    public class LogChannelFilterAddedTag : SegmentLog
    {
        private const string EVENT_NAME = "Channel Filter Added Tag";
        private const string PROPERTY_TAG_ID = "tag_id";
        private const string PROPERTY_TAG_POSITION = "tag_position";

        public LogChannelFilterAddedTag(string tagId, int tagPosition)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TAG_ID, tagId));
            // The position is sent as given, with no range check.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_TAG_POSITION, tagPosition));
        }
    }
}
