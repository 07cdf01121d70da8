using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A list of mixes.
    /// </summary>
    public class ChannelMixCollection : DataModel
    {
        public IList<ChannelMix> ChannelMixes { get; set; } = new List<ChannelMix>();
    }
}
