namespace Communication.Galaxie
{
    /// <summary>
    /// Kinds of content item.
    /// </summary>
    public enum DataType
    {
        Artist,
        Album,
        Track,
        Channel,
        ChannelFilterTag,
        Video,
        Related,
        Recommendation
    }
}
