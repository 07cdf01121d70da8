/*
 * Builds a Segment event with no properties for pressing the smart tuner button.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSmartTunerButtonPressed : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Button Pressed";

        public LogSmartTunerButtonPressed()
        {
            Name = EVENT_NAME;
        }
    }
}
