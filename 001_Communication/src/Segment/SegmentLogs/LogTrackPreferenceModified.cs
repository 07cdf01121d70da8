/*
 * Builds the Segment event for a change to a track's like status. It records the like command in
 * upper case as the action, the track id and title under asset keys, the artist names and ids as
 * string arrays, and the origin of the change. It then appends the channel analytics fields
 * through SegmentLogger.
 */
using Communication.Galaxie.Model;
using System.Collections.Generic;

namespace Communication.Segment.SegmentLogs
{
    public class LogTrackPreferenceModified : SegmentLog
    {
        private const string EVENT_NAME = "Track Preference Modified";
        private const string PROPERTY_ARTIST_IDS = "artist_ids";
        private const string PROPERTY_ARTIST_NAMES = "artist_names";
        private const string PROPERTY_FROM = "from";
        private const string PROPERTY_LIKE_STATUS = "action";
        private const string PROPERTY_TRACK_ID = "asset_id";
        private const string PROPERTY_TRACK_TITLE = "asset_title";

        public LogTrackPreferenceModified(LikeCommand likeCommand, string trackId, string trackTitle, List<string> artistNames, List<string> artistIds, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
        {
            Name = EVENT_NAME;
            // The action is upper-cased with the invariant culture, while the origin on the "from"
            // property is the plain enum name with no case conversion.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_LIKE_STATUS, likeCommand.ToString().ToUpperInvariant()));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TRACK_ID, trackId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TRACK_TITLE, trackTitle));
            // Names and ids go out as two separate array properties, so any pairing between them
            // depends on their list positions.
            Properties.Add(new SegmentLogStringArrayProperty(PROPERTY_ARTIST_NAMES, artistNames));
            Properties.Add(new SegmentLogStringArrayProperty(PROPERTY_ARTIST_IDS, artistIds));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, from.ToString()));

            SegmentLogger.AddAnalyticsInfoToLog(channelAnalyticsData, this.Properties);
        }
    }
}
