using System.Collections.Generic;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns the analytics items of a session or a channel into analytics data. The item type is
    /// a name ("NUMBER", "STRING", "TEXT"); any other is Unknown.
    /// </summary>
    internal class AnalyticsDataParser
    {
        public virtual AnalyticsData Parse(List<GAnalyticsDataItem> proto)
        {
            var model = new AnalyticsData();
            foreach (var item in proto)
            {
                model.AnalyticsItems.Add(new AnalyticsDataItem
                {
                    PropertyName = item.name,
                    PropertyType = ToPropertyType(item.type),
                    PropertyStringValue = item.value
                });
            }
            return model;
        }

        private static AnalyticsPropertyType ToPropertyType(string type)
        {
            switch (type?.ToUpperInvariant())
            {
                case "NUMBER":
                    return AnalyticsPropertyType.Number;
                case "STRING":
                case "TEXT":
                    return AnalyticsPropertyType.Text;
                default:
                    return AnalyticsPropertyType.Unknown;
            }
        }
    }
}
