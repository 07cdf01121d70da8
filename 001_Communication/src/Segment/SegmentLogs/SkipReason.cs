namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Why a song was skipped.
    /// </summary>
    public enum SkipReason
    {
        Manual,
        SKIP_BUTTON,
        FORWARD_BUTTON,
        BACK_BUTTON
    }
}
