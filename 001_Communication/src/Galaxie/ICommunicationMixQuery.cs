/*
 * Manages a user's channel mixes through Promises that resolve with data or an Error. Callers can
 * create or edit a mix from a name and channel ids, list mixes, or fetch one mix's channels by its
 * id.
 */
using Communication.Galaxie.Model;
using Stingray.UI.Utils;
using System.Collections.Generic;

namespace Communication.Galaxie
{
    public interface ICommunicationMixQuery
    {
        Promise<ChannelMix, Error> CreateChannelMix(string name, IList<string> channelsInMix, IEnumerable<DataOption> dataOptions);
        Promise<ChannelMix, Error> EditChannelMix(string channelMixId, string name, IList<string> channelsInMix, IEnumerable<DataOption> dataOptions);
        Promise<ChannelMixCollection, Error> GetChannelMixes(IEnumerable<DataOption> dataOptions);
        Promise<ChannelCollection, Error> GetChannelsByChannelMixId(string channelMixId);
    }
}
