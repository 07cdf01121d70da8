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
        Recommendation,
        CHANNEL = Channel,
        CHANNELS = 8,
        Channel5Cell = 9,
        Class1Cell = 10,
        DataTypeArtist = Artist,
        DataTypeChannel = Channel,
        DataTypeVibeTag = ChannelFilterTag,
        RecommendationList = 14,
        Song = 15,
        Track2Cell = 16
    }
}
