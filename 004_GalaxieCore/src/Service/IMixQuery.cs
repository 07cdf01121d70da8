/*
 * The server calls behind channel mixes: create, edit the channel list, rename, list all mixes,
 * and list the channels of one mix. Each returns a Promise that resolves with the model or fails
 * with an Error; edits, renames and channel lists address the mix by its id string.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using ChannelMix = Galaxie.Core.Data.Model.ChannelMix;

namespace Galaxie.Core.Service
{
    public interface IMixQuery
    {
        Promise<ChannelMix, Error> CreateChannelMix(string name, IList<string> channelsInMix);

        Promise<ChannelMix, Error> EditChannelsInMix(string channelMixId, IList<string> channelIds);

        Promise<IList<ChannelMix>, Error> GetChannelMixes();

        Promise<IList<Channel>, Error> GetChannelsForChannelMixId(string channelMixId);

        Promise<ChannelMix, Error> RenameChannelMix(string channelMixId, string newMixName);
    }
}
