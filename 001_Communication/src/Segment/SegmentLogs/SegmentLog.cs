using System.Collections.Generic;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// An analytics event (or screen) by name, with its properties in the order they were added.
    /// </summary>
    public class SegmentLog
    {
        public string Name { get; protected set; }

        public List<ISegmentLogProperty> Properties { get; } = new List<ISegmentLogProperty>();
    }
}
