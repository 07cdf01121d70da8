/*
 * Builds the Segment event for toggling the smart tuner info display, with the new show state as a
 * boolean.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSmartTunerInfoToggleShowInfo : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Show Info Toggled";
        private const string PROPERTY_SHOW = "show";

        public LogSmartTunerInfoToggleShowInfo(bool show)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogBooleanProperty(PROPERTY_SHOW, show));
        }
    }
}
