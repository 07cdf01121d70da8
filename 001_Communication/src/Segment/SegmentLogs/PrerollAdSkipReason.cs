namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Why a preroll ad was not played.
    /// </summary>
    public enum PrerollAdSkipReason
    {
        START_UP,
        DELAY_BETWEEN_PREROLL,
        NO_ADS
    }
}
