/*
 * Builds the Segment event for a change to an artist's like status. It records the like command in
 * upper case as the action, the artist id and name, and where the change came from. It then
 * appends the channel analytics fields added by SegmentLogger.
 */
using Communication.Galaxie.Model;

namespace Communication.Segment.SegmentLogs
{
    public class LogArtistPreferenceModified : SegmentLog
    {
        private const string EVENT_NAME = "Artist Preference Modified";
        private const string PROPERTY_ARTIST_ID = "artist_id";
        private const string PROPERTY_ARTIST_NAME = "artist_name";
        private const string PROPERTY_FROM = "from";
        private const string PROPERTY_LIKE_STATUS = "action";

        public LogArtistPreferenceModified(LikeCommand likeCommand, string artistId, string artistName, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
        {
            Name = EVENT_NAME;
            // ToUpperInvariant keeps the action text the same whatever the device culture.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_LIKE_STATUS, likeCommand.ToString().ToUpperInvariant()));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ARTIST_ID, artistId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ARTIST_NAME, artistName));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, from.ToString()));

            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, this.Properties);
        }
    }
}
