using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A list of channels.
    /// </summary>
    public class ChannelCollection : DataModel
    {
        public IList<Channel> Channels { get; set; } = new List<Channel>();
    }
}
