/*
 * Channel filter tags and which of them are expanded, with a toggle that shows or hides a tag's
 * children.
 */
using Galaxie.Core.Data.Model;
using System.Collections.Immutable;

namespace Galaxie.Core.Service
{
    public interface IChannelFilterTagManager
    {
        IImmutableList<ChannelFilterTag> ChannelFilterTags { get; set; }

        bool IsExpanded(ChannelFilterTag channelFilterTag);

        void ToggleChannelFilterTagChildren(ChannelFilterTag channelFilterTag);
    }
}
