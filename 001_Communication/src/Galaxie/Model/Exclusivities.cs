using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A set of exclusive channels.
    /// </summary>
    public class Exclusivities : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public IList<Channel> Channels { get; set; } = new List<Channel>();
    }
}
