/*
 * Builds the Channel Mix Cleared Channels event with the edit's origin and the mix id; unlike the
 * added-channel event, it names no channel.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// All channels were removed from a mix.
    /// </summary>
    public class LogChannelMixClearedChannels : SegmentLog
    {
        private const string EVENT_NAME = "Channel Mix Cleared Channels";
        private const string PROPERTY_FROM = "from";
        private const string PROPERTY_MIX_ID = "mix_id";

        public LogChannelMixClearedChannels(EditChannelMixFrom from, string mixId)
        {
            Name = EVENT_NAME;
            // from is sent as the converted EditChannelMixFrom member name.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MIX_ID, mixId));
        }
    }
}
