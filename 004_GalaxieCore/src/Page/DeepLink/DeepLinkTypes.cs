/*
 * Enumerates the sub-pages deep links can target: channel filter modes, my music sections and
 * their preference subpages, and recommendation lists.
 */
namespace Galaxie.Core.Page.DeepLink
{
    public enum ChannelFilterPageType
    {
        Selector,
        Mixer
    }

    public enum MyMusicPage
    {
        MyChannels,
        MyHistory,
        MyPreferences
    }

    public enum MyPreferencesSubpage
    {
        /// <summary>
        /// Comes first, so a default value means no preferences subpage.
        /// </summary>
        None,
        MyTracks,
        MyArtists,
        BlockedTracks,
        BlockedArtists
    }

    public enum RecommendationsPage
    {
        Personalized,
        MostPopular,
        NewReleases
    }
}
