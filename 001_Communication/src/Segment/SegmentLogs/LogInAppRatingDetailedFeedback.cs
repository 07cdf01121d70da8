/*
 * Builds the Segment event for a selected in-app rating detailed-feedback status. The status is
 * converted by SegmentUtils.ConvertCamelCaseToUpperUnderscore. The rating callback's figures are
 * added alongside it: time since first launch, launches, points and attempts.
 */
using System.Globalization;
using Stingray.UI.Rating;

namespace Communication.Segment.SegmentLogs
{
    public class LogInAppRatingDetailedFeedback : SegmentLog
    {
        private const string EVENT_NAME = "In App Rating Detailed Feedback Selected";
        private const string PROPERTY_ATTEMPTS = "attempts";
        private const string PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH = "elapsed_since_first_launch";
        private const string PROPERTY_LAUNCHES = "launches";
        private const string PROPERTY_POINTS = "points";
        private const string PROPERTY_STATUS = "status";

        public LogInAppRatingDetailedFeedback(AppRatingFeedbackStatus status, AppRatingCallbackInfo info)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_STATUS, SegmentUtils.ConvertCamelCaseToUpperUnderscore(status.ToString())));
            // The invariant culture keeps this "g"-formatted value free of device-specific
            // separators.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH, info.ElapsedSinceFirstLaunch.ToString("g", CultureInfo.InvariantCulture)));
            // Launches, points and attempts are sent as integer properties, not as text.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_LAUNCHES, info.NumberOfLaunches));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POINTS, info.NumberOfPoints));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_ATTEMPTS, info.NumberOfAttempts));
        }
    }
}
