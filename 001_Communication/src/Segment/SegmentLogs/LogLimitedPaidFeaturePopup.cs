/*
 * Builds the Segment event for a limited paid-feature popup. It stores the triggering feature type
 * in upper underscore form under upgrade_subscription_popup_trigger.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogLimitedPaidFeaturePopup : SegmentLog
    {
        private const string EVENT_NAME = "Limited Paid Feature Popup Prompted";
        private const string PROPERTY_TYPE = "upgrade_subscription_popup_trigger";

        public LogLimitedPaidFeaturePopup(LimitedPaidFeatureType type)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(type.ToString())));
        }
    }
}
