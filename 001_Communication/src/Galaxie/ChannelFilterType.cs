namespace Communication.Galaxie
{
    /// <summary>
    /// Channel category used to filter results.
    /// </summary>
    public enum ChannelFilterType
    {
        AllChannels,
        Standard,
        Premium,
        Specialized
    }
}
