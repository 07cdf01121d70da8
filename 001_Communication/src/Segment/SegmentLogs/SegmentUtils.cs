using System.Text;
using Communication.Galaxie;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Helpers shared by the analytics events.
    /// </summary>
    public static class SegmentUtils
    {
        /// <summary>
        /// "SkipButton" gives "SKIP_BUTTON"; a name already in upper case with underscores is kept.
        /// </summary>
        public static string ConvertCamelCaseToUpperUnderscore(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            var builder = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                if (i > 0 && char.IsUpper(c) && char.IsLower(value[i - 1]))
                {
                    builder.Append('_');
                }
                builder.Append(char.ToUpperInvariant(c));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Sends the event only once the session's analytics data is known, since every event
        /// carries it.
        /// </summary>
        public static void TrackIfAnalyticsDataIsValid(ISegmentLogger segmentLogger, SegmentLog segmentLog)
        {
            var analyticsData = segmentLogger.SessionAnalyticsInfo;
            if (analyticsData != null && analyticsData.AnalyticsItems.Count > 0)
            {
                segmentLogger.Track(segmentLog);
            }
        }

        /// <summary>
        /// The command that takes a like status from oldStatus to newStatus, or null when nothing
        /// changed.
        /// </summary>
        public static LikeCommand? GetLikeStatusString(LikeStatus oldStatus, LikeStatus newStatus)
        {
            if (oldStatus == newStatus)
            {
                return null;
            }
            switch (newStatus)
            {
                case LikeStatus.Liked:
                    return LikeCommand.Like;
                case LikeStatus.Banned:
                    return LikeCommand.Ban;
                default:
                    if (oldStatus == LikeStatus.Liked)
                    {
                        return LikeCommand.Unlike;
                    }
                    if (oldStatus == LikeStatus.Banned)
                    {
                        return LikeCommand.Unban;
                    }
                    return null;
            }
        }
    }
}
