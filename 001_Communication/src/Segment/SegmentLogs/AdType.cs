/*
 * Ad formats 0 to 4; the upper-case names alias Preroll, Companion and Interstitial.
 */
namespace Communication.Segment.SegmentLogs
{
    public enum AdType
    {
        Preroll,
        Audio,
        Banner,
        Companion,
        Interstitial,
        PREROLL = Preroll,
        COMPANION = Companion,
        INTERSTITIAL = Interstitial
    }
}
