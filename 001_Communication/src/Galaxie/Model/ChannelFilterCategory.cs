/*
 * Holds a filter category with its images by format and its tags; both collections start empty.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A category of channel filter tags.
    /// </summary>
    public class ChannelFilterCategory : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public IDictionary<DataOption, Image> Images { get; set; } = new Dictionary<DataOption, Image>();
        public TagCode TagCode { get; set; }
        /// <summary>
        /// Each tag may hold child tags of its own in Children.
        /// </summary>
        public IList<ChannelFilterTag> ChannelFilterTags { get; set; } = new List<ChannelFilterTag>();
    }
}
