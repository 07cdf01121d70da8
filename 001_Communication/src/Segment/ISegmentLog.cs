/*
 * Defines the Segment analytics facade, which takes SegmentLog and SegmentIdentify objects, plus
 * ISegmentLogProperty, the named property that logged payloads are built from.
 */
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment
{
    public interface ISegmentLogProperty
    {
        string Name { get; }
    }

    public interface ISegmentLogger
    {
        string AppsFlyerId { get; }
        bool DebugEnabled { get; set; }

        /// <summary>
        /// Session analytics data kept on the logger, both readable and replaceable.
        /// </summary>
        AnalyticsData SessionAnalyticsInfo { get; set; }
        
        void Alias(string newUserID);
        void Flush();
        void Identify(SegmentIdentify segmentLog);
        void Initialize();
        void Reset();
        void Screen(SegmentLog segmentLog);
        void Track(SegmentLog segmentLog);
    }
}
