/*
 * The actions a context menu item can stand for, from playing or stopping a channel to editing
 * mixes; None is first, so it is the default zero value.
 */
namespace Galaxie.Core.Service
{
    public enum ContextMenuItemType
    {
        None,
        PlayChannel,
        StopChannel,
        Add,
        Remove,
        Like,
        Ban,
        Share,
        ChannelInfo,
        ViewInStore,
        RelatedChannels,
        Rename,
        Reset,
        Delete,
        PlayedTracks,
        FeaturedOn,
        Artist,
        FineTune,
        EditChannelMix,
        AddToChannelMix,
        RemoveFromChannelMix
    }
}
