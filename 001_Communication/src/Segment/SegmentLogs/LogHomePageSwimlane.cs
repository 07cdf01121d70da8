/*
 * Builds the analytics event for a selected home page item. It records which section the item was
 * in (id, type and position) and where the item sat in it (position, count of items, type and id).
 * Ids and types are sent as strings, while positions and the count are kept as integers.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// An item of a home page section was selected.
    /// </summary>
    public class LogHomePageSwimlane : SegmentLog
    {
        private const string EVENT_NAME = "Home Page Swimlane";
        private const string PROPERTY_SECTION_ID = "section_id";
        private const string PROPERTY_SECTION_TYPE = "section_type";
        private const string PROPERTY_SECTION_POSITION = "section_position";
        private const string PROPERTY_ITEM_POSITION = "item_position";
        private const string PROPERTY_ITEM_COUNT = "item_count";
        private const string PROPERTY_ITEM_TYPE = "item_type";
        private const string PROPERTY_ITEM_ID = "item_id";

        public LogHomePageSwimlane(string sectionId, string sectionType, int sectionPosition, int itemPosition, int itemCount, string itemType, string itemId)
        {
            Name = EVENT_NAME;
            // Properties are appended in the order the event lists them, and SegmentLog keeps that
            // order.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SECTION_ID, sectionId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SECTION_TYPE, sectionType));
            // Positions and the count go through SegmentLogIntProperty, so they stay numeric
            // rather than text. Nothing here checks that itemPosition is below itemCount or that
            // either is non-negative.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_SECTION_POSITION, sectionPosition));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_ITEM_POSITION, itemPosition));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_ITEM_COUNT, itemCount));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ITEM_TYPE, itemType));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ITEM_ID, itemId));
        }
    }
}
