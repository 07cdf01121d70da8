using System.Collections.Generic;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Who the user is for the analytics service, with the traits that describe them.
    /// </summary>
    public class SegmentIdentify
    {
        public SegmentIdentify(string userId)
        {
            UserId = userId;
        }

        public string UserId { get; }

        public List<ISegmentLogProperty> Traits { get; } = new List<ISegmentLogProperty>();
    }
}
