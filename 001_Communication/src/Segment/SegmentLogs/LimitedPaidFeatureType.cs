namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The paid feature a limited-feature popup was about.
    /// </summary>
    public enum LimitedPaidFeatureType
    {
        AudioQuality
    }
}
