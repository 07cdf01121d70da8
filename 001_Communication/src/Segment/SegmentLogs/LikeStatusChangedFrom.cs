namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Where the user changed a like status.
    /// </summary>
    public enum LikeStatusChangedFrom
    {
        Arrow
    }
}
