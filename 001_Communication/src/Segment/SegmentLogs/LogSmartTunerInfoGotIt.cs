/*
 * Builds a Segment event with no properties for acknowledging the smart tuner info.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogSmartTunerInfoGotIt : SegmentLog
    {
        private const string EVENT_NAME = "Smart Tuner Info Got It";

        public LogSmartTunerInfoGotIt()
        {
            Name = EVENT_NAME;
        }
    }
}
