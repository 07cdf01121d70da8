using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A mix channel and the channels it mixes.
    /// </summary>
    public class ChannelMix : DataModel
    {
        public Channel Mix { get; set; }
        public IList<Channel> MixedChannels { get; set; } = new List<Channel>();
    }
}
