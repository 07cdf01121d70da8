/*
 * Filter kinds for channel queries. AllChannels and Normal are both 0, while All is a separate
 * value, 4.
 */
namespace Communication.Galaxie
{
    public enum ChannelFilterType
    {
        AllChannels,
        Normal = AllChannels,
        Standard,
        Premium,
        Specialized,
        All = 4,
        Channel = 5,
        Lineup = 6,
        Music = 7,
        Regular = 8,
        Vibe = 9,
        VibeTagFilter = 10
    }
}
