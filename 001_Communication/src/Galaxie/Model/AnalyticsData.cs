using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Analytics properties the server attaches to a session or a channel.
    /// </summary>
    public class AnalyticsData : DataModel
    {
        public IList<AnalyticsDataItem> AnalyticsItems { get; set; } = new List<AnalyticsDataItem>();
    }
}
