/*
 * Audio ad origins 0 to 5, each value distinct with no aliases.
 */
namespace Communication.Segment.SegmentLogs
{
    public enum AudioAdSource
    {
        Messaging,
        Dfp,
        Fallback,
        DFP_API = 3,
        MOCK = 4,
        UNKNOWN_AUDIO_AD_SOURCE = 5
    }
}
