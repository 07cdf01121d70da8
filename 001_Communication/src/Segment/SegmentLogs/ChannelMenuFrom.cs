namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Where the menu of a channel was opened from.
    /// </summary>
    public enum ChannelMenuFrom
    {
        AllChannels,
        ChannelInfo,
        History,
        Home,
        HomePopular,
        PlayingInline,
        Search,
        VideoGrid
    }
}
