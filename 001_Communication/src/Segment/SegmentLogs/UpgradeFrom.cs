namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Where the user pressed upgrade.
    /// </summary>
    public enum UpgradeFrom
    {
        Unknown,
        LimitedFeature,
        MyAccount,
        NAV,
        PaidFeatureDeeplink,
        PlayerSettings,
        UpgradeSuggestion
    }
}
