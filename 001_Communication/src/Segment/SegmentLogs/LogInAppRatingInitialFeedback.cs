/*
 * Builds the analytics event for the first answer of the in-app rating prompt. It takes the answer
 * status from the rating UI, along with counters from its callback info: time since first launch,
 * launches, points and attempts. The status is converted to upper case with underscores, the
 * elapsed time is formatted as text, and the three counters stay integers.
 */
using System.Globalization;
using Stingray.UI.Rating;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The first question of the in-app rating was answered.
    /// </summary>
    public class LogInAppRatingInitialFeedback : SegmentLog
    {
        private const string EVENT_NAME = "In App Rating Initial Feedback";
        private const string PROPERTY_STATUS = "status";
        private const string PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH = "elapsed_since_first_launch";
        private const string PROPERTY_LAUNCHES = "launches";
        private const string PROPERTY_POINTS = "points";
        private const string PROPERTY_ATTEMPTS = "attempts";

        public LogInAppRatingInitialFeedback(AppRatingInitialFeedbackStatus status, AppRatingCallbackInfo info)
        {
            Name = EVENT_NAME;
            // The status enum name becomes upper case with underscores. A value named NotNow would
            // be sent as NOT_NOW.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_STATUS, SegmentUtils.ConvertCamelCaseToUpperUnderscore(status.ToString())));
            // The elapsed time is formatted with the "g" pattern and the invariant culture, so the
            // text does not change with the device's language or separators.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH, info.ElapsedSinceFirstLaunch.ToString("g", CultureInfo.InvariantCulture)));
            // The launch, point and attempt counts are copied as integers with no conversion.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_LAUNCHES, info.NumberOfLaunches));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POINTS, info.NumberOfPoints));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_ATTEMPTS, info.NumberOfAttempts));
        }
    }
}
