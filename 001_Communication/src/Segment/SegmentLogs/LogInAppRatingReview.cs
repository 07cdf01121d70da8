/*
 * Builds the Segment event for a selected in-app rating review status. The status is converted by
 * SegmentUtils.ConvertCamelCaseToUpperUnderscore. The same callback figures are attached: elapsed
 * time since first launch, launches, points and attempts.
 */
using System.Globalization;
using Stingray.UI.Rating;

namespace Communication.Segment.SegmentLogs
{
    public class LogInAppRatingReview : SegmentLog
    {
        private const string EVENT_NAME = "In App Rating Review Selected";
        private const string PROPERTY_ATTEMPTS = "attempts";
        private const string PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH = "elapsed_since_first_launch";
        private const string PROPERTY_LAUNCHES = "launches";
        private const string PROPERTY_POINTS = "points";
        private const string PROPERTY_STATUS = "status";

        public LogInAppRatingReview(AppRatingReviewStatus status, AppRatingCallbackInfo info)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_STATUS, SegmentUtils.ConvertCamelCaseToUpperUnderscore(status.ToString())));
            // Formatting with the invariant culture makes the text identical on every device
            // locale.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH, info.ElapsedSinceFirstLaunch.ToString("g", CultureInfo.InvariantCulture)));
            // The counters go out as integer properties, so they keep their numeric type.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_LAUNCHES, info.NumberOfLaunches));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_POINTS, info.NumberOfPoints));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_ATTEMPTS, info.NumberOfAttempts));
        }
    }
}
