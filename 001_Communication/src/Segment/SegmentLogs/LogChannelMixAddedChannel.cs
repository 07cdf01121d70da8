/*
 * Builds the Channel Mix Added Channel event with where the edit came from, the mix id and the
 * added channel's id, in that order.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A channel was added to a mix.
    /// </summary>
    public class LogChannelMixAddedChannel : SegmentLog
    {
        private const string EVENT_NAME = "Channel Mix Added Channel";
        private const string PROPERTY_FROM = "from";
        private const string PROPERTY_MIX_ID = "mix_id";
        private const string PROPERTY_CHANNEL_ID = "channel_id";

        public LogChannelMixAddedChannel(EditChannelMixFrom from, string mixId, string channelId)
        {
            Name = EVENT_NAME;
            // from is the EditChannelMixFrom member's name after SegmentUtils conversion, so
            // renaming a member changes the reported value.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MIX_ID, mixId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelId));
        }
    }
}
