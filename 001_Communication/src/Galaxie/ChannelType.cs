namespace Communication.Galaxie
{
    /// <summary>
    /// Kinds of channel.
    /// </summary>
    public enum ChannelType
    {
        Standard,
        Vibe,
        Radio,
        Mix,
        Meta
    }
}
