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
        Channel5Cell = 5,
        Class1Cell = 1,
        DataTypeArtist = Artist,
        DataTypeChannel = Channel,
        DataTypeVibeTag = ChannelFilterTag,
        RecommendationList = 14,
        Song = 15,
        Track2Cell = Track
    }
}
