namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The change of like status an analytics event reports.
    /// </summary>
    public enum LikeCommand
    {
        Like,
        Unlike,
        Ban,
        Unban
    }
}
