/*
 * Search item kinds 0 to 7 plus 10; prefixed names alias Artist, Channel and ChannelFilterTag,
 * except SearchItemTypePremiumChannel.
 */
namespace Communication.Galaxie
{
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
        SearchItemTypeArtist = Artist,
        SearchItemTypeChannel = Channel,
        SearchItemTypePremiumChannel = 10,
        SearchItemTypeVibeTag = ChannelFilterTag
    }
}
