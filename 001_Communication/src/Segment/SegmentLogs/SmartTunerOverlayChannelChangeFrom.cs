namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// How the smart tuner overlay changed channel.
    /// </summary>
    public enum SmartTunerOverlayChannelChangeFrom
    {
        Fling,
        Pan,
        TunerView
    }
}
