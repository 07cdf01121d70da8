/*
 * Search matchers: None through StandardChannel are 0 to 5, Name and PREFIX 6 and 7, and three
 * long names alias existing values.
 */
namespace Communication.Galaxie
{
    public enum SearchDataMatcherType
    {
        None,
        ArtistWithVideo,
        ArtistWithStation,
        ArtistWithKaraoke,
        VibeChannel,
        StandardChannel,
        Name = 6,
        PREFIX = 7,
        SearchDataMatcherTypeArtistName = ArtistWithStation,
        SearchDataMatcherTypeStandardChannelName = StandardChannel,
        SearchDataMatcherTypeVibeChannelName = VibeChannel
    }
}
