/*
 * Builds the Segment event for a limited free-feature popup. It stores the triggering feature type
 * in upper underscore form under create_account_popup_trigger.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogLimitedFreeFeaturePopup : SegmentLog
    {
        private const string EVENT_NAME = "Limited Free Feature Popup Prompted";
        private const string PROPERTY_TYPE = "create_account_popup_trigger";

        public LogLimitedFreeFeaturePopup(LimitedFreeFeatureType type)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(type.ToString())));
        }
    }
}
