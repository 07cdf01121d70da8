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
        Channel5Cell = 5,
        Class1Cell = 1,
        DataTypeArtist = Artist,
        DataTypeChannel = Channel,
        DataTypeVibeTag = ChannelFilterTag,
        RecommendationList = 14,
        Track2Cell = Track,
        // The names the home page (a channel like reloads it) and the likes' toasts and lists read for what
        // FavoriteManager and the paged lists give as Channel and Track.
        CHANNELS = Channel,
        Song = Track
    }
}
