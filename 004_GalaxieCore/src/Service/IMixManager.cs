/*
 * Channel mix management: which mixes a channel can be added to or removed from, listing a mix's
 * channels, and asynchronous add, remove, create, edit and rename. Adding gives an
 * AddChannelToMixResult, creating gives the new ChannelMix, the other changes give a bool, and
 * ChannelMixChanged reports changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public interface IMixManager
    {
        event EventHandler<MixEventArgs> ChannelMixChanged;

        Task<AddChannelToMixResult> AddChannelToMix(Channel channelToAdd, Channel channelMix);

        IImmutableList<Channel> CanAddChannelToMix(Channel channel);

        IImmutableList<Channel> CanRemoveChannelFromMix(Channel channel);

        Task<ChannelMix> CreateChannelMix(string name, IList<string> channelsInMix);

        Task<bool> EditChannelsInMix(IList<Channel> channels, Channel channelMix);

        ImmutableList<Channel> GetChannelsInMix(Channel channelMix);

        Task<bool> RemoveChannelFromMix(Channel channelToRemove, Channel channelMix);

        Task<bool> RenameChannelMix(string newName, Channel channelMix);
    }
}
