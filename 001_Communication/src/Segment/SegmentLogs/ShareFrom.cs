namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Where the user shared from.
    /// </summary>
    public enum ShareFrom
    {
        ChannelOptionsMenu,
        CoverView,
        PopupMenu
    }
}
