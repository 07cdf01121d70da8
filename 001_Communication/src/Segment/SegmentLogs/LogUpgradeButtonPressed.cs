namespace Communication.Segment.SegmentLogs
{
    public class LogUpgradeButtonPressed : SegmentLog
    {
        private const string EVENT_NAME = "Upgrade Button Pressed";
        private const string PROPERTY_DEEPLINK_FROM = "deeplink_from";
        private const string PROPERTY_FROM = "from";

        /// <summary>
        /// deeplinkFrom defaults to the empty string, so the deeplink_from property is always
        /// added, even when the caller gives no value.
        /// </summary>
        public LogUpgradeButtonPressed(UpgradeFrom upgradeFrom, string deeplinkFrom = "")
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FROM, SegmentUtils.ConvertCamelCaseToUpperUnderscore(upgradeFrom.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_DEEPLINK_FROM, deeplinkFrom));
        }
    }
}
