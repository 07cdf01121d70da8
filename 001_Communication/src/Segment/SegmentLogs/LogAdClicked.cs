/*
 * Builds the Ad Clicked event with two text properties in a fixed order: ad_type, then
 * apps_flyer_id exactly as the caller passes it.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// An ad was clicked.
    /// </summary>
    public class LogAdClicked : SegmentLog
    {
        private const string EVENT_NAME = "Ad Clicked";
        private const string PROPERTY_AD_TYPE = "ad_type";
        private const string PROPERTY_APPS_FLYER_ID = "apps_flyer_id";

        public LogAdClicked(AdType adType, string appsFlyerId)
        {
            Name = EVENT_NAME;
            // Sends the enum member's name as converted by SegmentUtils, not its number.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AD_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(adType.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_APPS_FLYER_ID, appsFlyerId));
        }
    }
}
