namespace Communication.Galaxie
{
    /// <summary>
    /// Channel category used to filter results.
    /// </summary>
    public enum ChannelFilterType
    {
        AllChannels,
        Normal = AllChannels,
        Standard,
        Premium,
        Specialized
    }
}
