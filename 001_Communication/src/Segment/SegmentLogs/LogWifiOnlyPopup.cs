/*
 * Builds the Segment event for the Wi-Fi-only popup, recording where it was prompted from in upper
 * underscore form.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogWifiOnlyPopup : SegmentLog
    {
        private const string EVENT_NAME = "Wifi Only Popup Prompted";
        private const string PROPERTY_FROM = "from";

        public LogWifiOnlyPopup(WifiOnlyPopupFrom from)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }
}
