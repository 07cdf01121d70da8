/*
 * Builds the Segment event for a channel change in the smart tuner overlay. Where the change came
 * from is recorded in upper underscore form.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSmartTunerOverlayChannelChange : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Overlay Channel Changed";
        private const string PROPERTY_FROM = "from";

        public LogSmartTunerOverlayChannelChange(SmartTunerOverlayChannelChangeFrom from)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }
}
