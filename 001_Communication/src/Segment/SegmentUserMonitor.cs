/*
 * Keeps the analytics logger in step with the current session. Every call stores the session's
 * analytics data on the logger, or clears it when there is no session. Events sent through
 * SegmentUtils.TrackIfAnalyticsDataIsValid are dropped while that data is null or empty. A user is
 * identified, with country and subscription traits, only when the session's user id is non-empty
 * and differs from the last one identified. A null session resets the logger's identity once.
 */
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment
{
    /// <summary>
    /// Keeps the analytics identity in step with the session: a new session identifies its user
    /// and gives its analytics data to every later event; no session resets the identity.
    /// </summary>
    public class SegmentUserMonitor
    {
        /// <summary>
        /// Trait names sent with the identify call; they are the keys under which the user's
        /// profile values are stored.
        /// </summary>
        private const string TRAIT_COUNTRY_CODE = "country_code";
        private const string TRAIT_SUBSCRIPTION_PLAN = "subscription_plan";
        private const string TRAIT_SUBSCRIPTION_TYPE = "subscription_type";

        private readonly ISegmentLogger segmentLogger;
        /// <summary>
        /// The last user id passed to Identify, or null when none has been identified since the
        /// last reset. It stops repeated calls for the same user from identifying that user again.
        /// </summary>
        private string currentUserId;

        public SegmentUserMonitor(ISegmentLogger segmentLogger)
        {
            this.segmentLogger = segmentLogger;
        }

        public void SetSession(Session session)
        {
            if (session == null)
            {
                // Analytics data is cleared first, so events sent through
                // TrackIfAnalyticsDataIsValid stop right away, even when no user was identified.
                segmentLogger.SessionAnalyticsInfo = null;
                // Reset runs only when a user had been identified, so a second null session in a
                // row does not reset the logger again.
                if (currentUserId != null)
                {
                    currentUserId = null;
                    segmentLogger.Reset();
                }
                return;
            }

            // The analytics data is replaced on every call, even for the same user, so events
            // always carry the newest session's data.
            segmentLogger.SessionAnalyticsInfo = session.AnalyticsData;
            var userId = session.SessionInfo?.Suid;
            // An empty or missing user id, or the id identified last time, skips Identify. In that
            // case currentUserId keeps its old value. If SessionInfo is null, userId is null and
            // the method returns here, so the later reads of SessionInfo only run when it is set.
            if (string.IsNullOrEmpty(userId) || userId == currentUserId)
            {
                return;
            }
            // The id is recorded before Identify is called, so a later call with the same user
            // returns early at the check above.
            currentUserId = userId;
            var identify = new SegmentIdentify(userId);
            // Trait values are copied as given, so a null country code or plan becomes a trait
            // with a null value.
            identify.Traits.Add(new SegmentLogStringProperty(TRAIT_COUNTRY_CODE, session.CountryCode));
            identify.Traits.Add(new SegmentLogStringProperty(TRAIT_SUBSCRIPTION_PLAN, session.SessionInfo.SubscriptionPlan));
            identify.Traits.Add(new SegmentLogStringProperty(TRAIT_SUBSCRIPTION_TYPE, session.SessionInfo.SubscriptionType));
            segmentLogger.Identify(identify);
        }
    }
}
