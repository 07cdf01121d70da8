/*
 * Builds the Segment event for toggling player autoplay, with the new setting as a boolean value
 * property.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogPlayerAutoplayToggled : SegmentLog
    {
        private const string EVENT_NAME = "Player Autoplay Toggled";
        private const string PROPERTY_VALUE = "value";

        public LogPlayerAutoplayToggled(bool value)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogBooleanProperty(PROPERTY_VALUE, value));
        }
    }
}
