namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Implicit values, starting at 0 with Messaging.
    /// </summary>
    public enum AudioAdSource
    {
        Messaging,
        Dfp,
        Fallback
    }
}
