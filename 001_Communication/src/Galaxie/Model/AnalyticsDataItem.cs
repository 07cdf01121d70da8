namespace Communication.Galaxie.Model
{
    /// <summary>
    /// One analytics property: its name, its type and its value.
    /// </summary>
    public class AnalyticsDataItem : DataModel
    {
        public string PropertyName { get; set; }
        public AnalyticsPropertyType PropertyType { get; set; }
        public string PropertyStringValue { get; set; }
    }
}
