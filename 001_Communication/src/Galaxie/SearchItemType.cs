namespace Communication.Galaxie
{
    /// <summary>
    /// Video is implicitly 0, so an unset field reads as Video, not as an empty type.
    /// </summary>
    public enum SearchItemType
    {
        Video,
        Track,
        Artist,
        Concert,
        Channel,
        ChannelFilterTag,
        MetaChannel,
        CATEGORIES = 7,
        SearchItemTypeArtist = 8,
        SearchItemTypeChannel = 9,
        SearchItemTypePremiumChannel = 10,
        SearchItemTypeVibeTag = 11
    }
}
