namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// What showed or hid the overlay of the player cover.
    /// </summary>
    public enum CoverOverlayToggleFrom
    {
        Background,
        Player
    }
}
