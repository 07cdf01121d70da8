/*
 * Builds the Channel Menu Opened event with a single from property: the ChannelMenuFrom member's
 * name passed through SegmentUtils.ConvertCamelCaseToUpperUnderscore, not its number.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The menu of a channel was opened.
    /// </summary>
    public class LogChannelMenuOpened : SegmentLog
    {
        private const string EVENT_NAME = "Channel Menu Opened";
        private const string PROPERTY_FROM = "from";

        public LogChannelMenuOpened(ChannelMenuFrom from)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(from.ToString())));
        }
    }
}
