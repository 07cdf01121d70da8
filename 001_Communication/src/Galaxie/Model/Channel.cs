/*
 * Holds a channel as the server describes it. Genres and ChannelFilterTags start empty. The other
 * reference members, such as Icons, Programmer, MetaChannelInfo and AnalyticsData, stay null until
 * set.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A channel. BooleanValue members stay Unsetted when the server did not say.
    /// </summary>
    public class Channel : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string ChannelDescription { get; set; }
        public string CuratorNames { get; set; }
        public string GenreId { get; set; }
        public IList<string> Genres { get; set; } = new List<string>();
        public ChannelType ChannelType { get; set; }
        public ChannelQualifiers ChannelQualifiers { get; set; }
        /// <summary>
        /// A BooleanValue rather than a bool, so that Unsetted can tell an unstated answer apart
        /// from false.
        /// </summary>
        public BooleanValue IsSmart { get; set; }
        public LikeStatus LikeStatus { get; set; }
        public MetaChannelInfo MetaChannelInfo { get; set; }
        public string NameHighlightCoordinates { get; set; }
        public Resource Icons { get; set; }
        public Programmer Programmer { get; set; }
        public IList<ChannelFilterTag> ChannelFilterTags { get; set; } = new List<ChannelFilterTag>();
        /// <summary>
        /// Follows the same three-way rule as IsSmart.
        /// </summary>
        public BooleanValue HasRelatedChannels { get; set; }
        public AnalyticsData AnalyticsData { get; set; }
    }
}
