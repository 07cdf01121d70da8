/*
 * Builds the Segment event for toggling the Wi-Fi-only setting, with the new setting as a boolean
 * value.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogWifiOnlyToggle : SegmentLog
    {
        private const string EVENT_NAME = "Wifi Only Toggled";
        private const string PROPERTY_VALUE = "value";

        public LogWifiOnlyToggle(bool value)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogBooleanProperty(PROPERTY_VALUE, value));
        }
    }
}
