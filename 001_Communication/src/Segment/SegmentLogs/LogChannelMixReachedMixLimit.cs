/*
 * Builds the analytics event sent when a channel cannot be added because its mix is full. It
 * carries where the edit started, plus the mix id and the channel id, as three string properties
 * in that order.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A channel could not be added because the mix is full.
    /// </summary>
    public class LogChannelMixReachedMixLimit : SegmentLog
    {
        private const string EVENT_NAME = "Channel Mix Reached Mix Limit";
        private const string PROPERTY_FROM = "from";
        private const string PROPERTY_MIX_ID = "mix_id";
        private const string PROPERTY_CHANNEL_ID = "channel_id";

        public LogChannelMixReachedMixLimit(EditChannelMixFrom from, string mixId, string channelId)
        {
            Name = EVENT_NAME;
            // The source enum name is turned into upper case with underscores. A value named
            // SearchResults would be sent as SEARCH_RESULTS, because an underscore is added before
            // each capital that follows a lower-case letter.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MIX_ID, mixId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_CHANNEL_ID, channelId));
        }
    }
}
