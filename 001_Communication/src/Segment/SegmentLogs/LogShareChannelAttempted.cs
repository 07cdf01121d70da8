/*
 * Builds the Segment event for an attempt to share a channel. The share origin and the channel
 * type are both converted to upper underscore form, and the channel id and qualifier are sent as
 * given. The alias makes ChannelType refer to the Galaxie type within this file.
 */
using ChannelType = Communication.Galaxie.ChannelType;

namespace Communication.Segment.SegmentLogs
{
    public class LogShareChannelAttempted : SegmentLog
    {
        private const string EVENT_NAME = "Share Channel Attempted";
        private const string PROPERTY_CHANNEL_ID = "channel_id";
        private const string PROPERTY_CHANNEL_QUALIFIER = "channel_qualifier";
        private const string PROPERTY_CHANNEL_TYPE = "channel_type";
        private const string PROPERTY_FROM = "from";

        public LogShareChannelAttempted(ShareFrom from, string channelId, ChannelType channelType, string channelQualifier)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(channelType.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_QUALIFIER, channelQualifier));
        }
    }
}
