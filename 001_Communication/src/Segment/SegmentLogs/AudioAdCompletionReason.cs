/*
 * How an audio ad ended: Completed 0, Interrupted 1, Failed 2.
 */
namespace Communication.Segment.SegmentLogs
{
    public enum AudioAdCompletionReason
    {
        Completed,
        Interrupted,
        Failed
    }
}
