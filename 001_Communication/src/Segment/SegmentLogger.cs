using System.Collections.Generic;
using System.Globalization;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment
{
    /// <summary>
    /// Sends analytics events to the analytics SDK behind ISegmentLoggerImp. Every event and
    /// screen carries the session's analytics data after its own properties.
    /// </summary>
    public class SegmentLogger : ISegmentLogger
    {
        /// <summary>
        /// The code holds no write key and no proxy for the analytics service, so none is given
        /// to the SDK.
        /// </summary>
        private const string WRITE_KEY = "";
        private const string PROXY_ADDRESS = "";

        private readonly ISegmentLoggerImp segmentLoggerImp;

        public SegmentLogger(ISegmentLoggerImp segmentLoggerImp)
        {
            this.segmentLoggerImp = segmentLoggerImp;
        }

        public string AppsFlyerId => segmentLoggerImp.AppsFlyerId;

        public bool DebugEnabled { get; set; }

        public AnalyticsData SessionAnalyticsInfo { get; set; }

        /// <summary>
        /// Adds one property per analytics item: numbers as numbers when they parse, everything
        /// else as text. Null data adds nothing.
        /// </summary>
        public static void AddAnalyticsInfoToLog(AnalyticsData analyticsData, List<ISegmentLogProperty> properties)
        {
            if (analyticsData == null)
            {
                return;
            }
            foreach (var item in analyticsData.AnalyticsItems)
            {
                if (item.PropertyType == AnalyticsPropertyType.Number
                    && double.TryParse(item.PropertyStringValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                {
                    properties.Add(new SegmentLogDoubleProperty(item.PropertyName, number));
                }
                else
                {
                    properties.Add(new SegmentLogStringProperty(item.PropertyName, item.PropertyStringValue));
                }
            }
        }

        public void Alias(string newUserID)
        {
            segmentLoggerImp.Alias(newUserID);
        }

        public void Flush()
        {
            segmentLoggerImp.Flush();
        }

        public void Identify(SegmentIdentify segmentLog)
        {
            segmentLoggerImp.Identify(segmentLog.UserId, segmentLog.Traits);
        }

        public void Initialize()
        {
            segmentLoggerImp.Initialize(WRITE_KEY, PROXY_ADDRESS, DebugEnabled);
        }

        public void Reset()
        {
            segmentLoggerImp.Reset();
        }

        public void Screen(SegmentLog segmentLog)
        {
            segmentLoggerImp.Screen(segmentLog.Name, WithSessionInfo(segmentLog));
        }

        public void Track(SegmentLog segmentLog)
        {
            segmentLoggerImp.Track(segmentLog.Name, WithSessionInfo(segmentLog));
        }

        private List<ISegmentLogProperty> WithSessionInfo(SegmentLog segmentLog)
        {
            var properties = new List<ISegmentLogProperty>(segmentLog.Properties);
            AddAnalyticsInfoToLog(SessionAnalyticsInfo, properties);
            return properties;
        }
    }
}
