namespace Galaxie.Core.Ads.Vast.Tracker
{
    /// <summary>
    /// Playback milestones of a VAST ad; the value is the index into AdTracking.EventLink and
    /// VastAd.AdEventSent.
    /// </summary>
    public enum AdTrackingEvent
    {
        Start = 0,
        FirstQuarter = 1,
        MidPoint = 2,
        ThirdQuarter = 3,
        Completed = 4
    }
}
