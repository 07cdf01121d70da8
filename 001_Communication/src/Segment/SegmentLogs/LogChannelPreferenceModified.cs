/*
 * Builds the Segment event for a change to a channel's like status. It carries the like command in
 * upper case as the action and the origin of the change, then appends the channel analytics
 * properties.
 */
using Communication.Galaxie.Model;

namespace Communication.Segment.SegmentLogs
{
    public class LogChannelPreferenceModified : SegmentLog
    {
        private const string EVENT_NAME = "Channel Preference Modified";
        private const string PROPERTY_FROM = "from";
        private const string PROPERTY_LIKE_STATUS = "action";

        public LogChannelPreferenceModified(LikeCommand likeCommand, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_LIKE_STATUS, likeCommand.ToString().ToUpperInvariant()));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, from.ToString()));

            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, this.Properties);
        }
    }
}
