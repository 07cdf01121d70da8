namespace Galaxie.Core.Auto
{
    /// <summary>
    /// What a car item is: a page to browse into, a playable channel, or nothing.
    /// </summary>
    public enum CarItemType
    {
        None,
        Navigation,
        // The playable item: the converters name it Channel, the media browser service Track.
        Channel,
        Track = Channel
    }

    /// <summary>
    /// Which list a navigation item opens. The names are also written into media IDs and read back
    /// with Enum.Parse.
    /// </summary>
    public enum CarNavigationType
    {
        MyHistory,
        MyChannels,
        MostPopular,
        NewReleases,
        Recommendations,
        Exclusivities,
        Filter,
        FilterCategory,
        Explore
    }
}
