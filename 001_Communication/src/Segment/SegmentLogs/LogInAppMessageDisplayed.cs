/*
 * Builds the analytics event for a shown in-app message. It records the message id, activity
 * instance id, type, title, body text and media URL as strings, and the names of its buttons as
 * one string-array property. Every value is stored as given, so null fields travel as null
 * property values.
 */
using System.Collections.Generic;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// An in-app message was shown.
    /// </summary>
    public class LogInAppMessageDisplayed : SegmentLog
    {
        private const string EVENT_NAME = "In App Message Displayed";
        private const string PROPERTY_MESSAGE_ID = "message_id";
        private const string PROPERTY_ACTIVITY_INSTANCE_ID = "activity_instance_id";
        private const string PROPERTY_MESSAGE_TYPE = "message_type";
        private const string PROPERTY_TITLE = "title";
        private const string PROPERTY_MESSAGE = "message";
        private const string PROPERTY_MEDIA_URL = "media_url";
        private const string PROPERTY_BUTTON_NAMES = "button_names";

        public LogInAppMessageDisplayed(string messageId, string activityInstanceId, string messageType, string title, string message, string mediaUrl, IList<string> buttonNames)
        {
            Name = EVENT_NAME;
            // The seven properties are added in a fixed order, and SegmentLog keeps that order
            // when they are read back.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MESSAGE_ID, messageId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ACTIVITY_INSTANCE_ID, activityInstanceId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MESSAGE_TYPE, messageType));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TITLE, title));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MESSAGE, message));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MEDIA_URL, mediaUrl));
            // The button names stay one list-valued property instead of one property per button.
            // Its ToString joins them with commas, giving button_names=[OK,Later] for two buttons,
            // or button_names=[] when the list is null.
            Properties.Add(new SegmentLogStringArrayProperty(PROPERTY_BUTTON_NAMES, buttonNames));
        }
    }
}
