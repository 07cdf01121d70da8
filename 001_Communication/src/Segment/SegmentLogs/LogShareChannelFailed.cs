/*
 * Builds the Segment event for a failed channel share. It uses the same four properties as the
 * share attempt event: origin and channel type in upper underscore form, and channel id and
 * qualifier unchanged. The alias selects the Galaxie ChannelType.
 */
using ChannelType = Communication.Galaxie.ChannelType;

namespace Communication.Segment.SegmentLogs
{
    public class LogShareChannelFailed : SegmentLog
    {
        private const string EVENT_NAME = "Share Channel Failed";
        private const string PROPERTY_CHANNEL_ID = "channel_id";
        private const string PROPERTY_CHANNEL_QUALIFIER = "channel_qualifier";
        private const string PROPERTY_CHANNEL_TYPE = "channel_type";
        private const string PROPERTY_FROM = "from";

        public LogShareChannelFailed(ShareFrom from, string channelId, ChannelType channelType, string channelQualifier)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(channelType.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_QUALIFIER, channelQualifier));
        }
    }
}
