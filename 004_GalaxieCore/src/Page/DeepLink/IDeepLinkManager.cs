/*
 * Lists the deep link action kinds and a manager that parses a URL into an action or executes a
 * link directly.
 */
namespace Galaxie.Core.Page.DeepLink
{
    /// <summary>
    /// Members carry implicit values in declaration order, so a default value of this enum is
    /// AccountAccess, not Unknown.
    /// </summary>
    public enum DeepLinkActionType
    {
        AccountAccess,
        AllChannelsFilter,
        AllStandardChannels,
        ArtistChannelList,
        Browse,
        BrowseRadio,
        Channel,
        ChannelFilter,
        ChannelInfo,
        ChannelList,
        CreateAccount,
        Exclusivities,
        Landing,
        MyMusic,
        PairingQrCode,
        Radio,
        Recommendations,
        Search,
        Subscription,
        Unknown,
        WebplayerQrCode,
        ChatterSurvey
    }

    public interface IDeepLinkManager
    {
        void ExecuteAction(string link);

        /// <summary>
        /// Returns the parsed action instead of running it, unlike ExecuteAction.
        /// </summary>
        DeepLinkAction HandleUrl(string url);
    }
}
