/*
 * Builds the analytics event for a pressed in-app message button. It carries the button's URL and
 * the id of the activity instance that showed the message, both as plain strings.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A button of an in-app message was pressed.
    /// </summary>
    public class LogInAppMessageButtonPressed : SegmentLog
    {
        private const string EVENT_NAME = "In App Message Button Pressed";
        private const string PROPERTY_URL = "url";
        private const string PROPERTY_ACTIVITY_INSTANCE_ID = "activity_instance_id";

        public LogInAppMessageButtonPressed(string url, string activityInstanceId)
        {
            Name = EVENT_NAME;
            // The URL is stored as given, with no encoding or trimming.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_URL, url));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ACTIVITY_INSTANCE_ID, activityInstanceId));
        }
    }
}
