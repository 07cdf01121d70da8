/*
 * Builds the Segment event for toggling the smart tuner display, with the new state as a boolean
 * value.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSmartTunerDisplayToggled : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Display Toggled";
        private const string PROPERTY_VALUE = "value";

        public LogSmartTunerDisplayToggled(bool value)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogBooleanProperty(PROPERTY_VALUE, value));
        }
    }
}
