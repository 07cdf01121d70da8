using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A channel filter tag and its children.
    /// </summary>
    public class ChannelFilterTag : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ParentId { get; set; }
        public IList<ChannelFilterTag> Children { get; set; } = new List<ChannelFilterTag>();
        public string NameHighlightCoordinates { get; set; }
    }
}
