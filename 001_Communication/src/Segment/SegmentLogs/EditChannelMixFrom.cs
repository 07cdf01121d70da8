namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Where a mix was edited from.
    /// </summary>
    public enum EditChannelMixFrom
    {
        ChannelMenu,
        EditChannelMixModel
    }
}
