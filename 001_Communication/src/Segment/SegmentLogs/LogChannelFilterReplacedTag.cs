/*
 * Builds the Channel Filter Replaced Tag event with tag_id, replaced_tag_id and tag_position, in
 * that order. The first two are text and the position is an integer.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A tag of the channel filter was replaced by another.
    /// </summary>
    public class LogChannelFilterReplacedTag : SegmentLog
    {
        private const string EVENT_NAME = "Channel Filter Replaced Tag";
        private const string PROPERTY_TAG_ID = "tag_id";
        private const string PROPERTY_REPLACED_TAG_ID = "replaced_tag_id";
        private const string PROPERTY_TAG_POSITION = "tag_position";

        public LogChannelFilterReplacedTag(string tagId, string replacedTagId, int tagPosition)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TAG_ID, tagId));
            // These key names match those of the added and removed tag events, so tag_id and
            // tag_position line up across all three events.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_REPLACED_TAG_ID, replacedTagId));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_TAG_POSITION, tagPosition));
        }
    }
}
