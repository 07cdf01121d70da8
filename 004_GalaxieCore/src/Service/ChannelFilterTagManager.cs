/*
 * Keeps a flat, immutable list of channel filter tags, in which expanding a tag inserts its
 * children right after it and collapsing removes them. Expanded state is remembered per tag Id in
 * a dictionary and also mirrored onto each tag's IsExpanded. ChannelFilterTags must be assigned
 * before toggling, because expansion and collapse locate the tag by its position in that list.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public class ChannelFilterTagManager : IChannelFilterTagManager
    {
        /// <summary>
        /// Tag Id to expanded flag. Missing entries count as collapsed.
        /// </summary>
        private readonly IDictionary<string, bool> tagExpanded = new Dictionary<string, bool>();
        
        public IImmutableList<ChannelFilterTag> ChannelFilterTags { get; set; }
        
        public virtual bool IsExpanded(ChannelFilterTag channelFilterTag)
        {
            // An Id that has never been toggled reports false.
            return tagExpanded.ContainsKey(channelFilterTag.Id) && tagExpanded[channelFilterTag.Id];
        }
        
        public virtual void ToggleChannelFilterTagChildren(ChannelFilterTag channelFilterTag)
        {
            // The first toggle of a tag registers it as collapsed, so that toggle expands it.
            if (!tagExpanded.ContainsKey(channelFilterTag.Id))
            {
                tagExpanded.Add(channelFilterTag.Id, false);
            }
            
            if (!tagExpanded[channelFilterTag.Id])
            {
                tagExpanded[channelFilterTag.Id] = true;
                channelFilterTag.IsExpanded = true;
                ExpandChildren(channelFilterTag);
            }
            else
            {
                tagExpanded[channelFilterTag.Id] = false;
                channelFilterTag.IsExpanded = false;
                HideChildren(channelFilterTag);
            }
        }
        
        private void ExpandChildren(ChannelFilterTag channelFilterTag)
        {
            // Example: for [A, B] where A has children a1 and a2, the result is [A, a1, a2, B].
            int startIndex = ChannelFilterTags.IndexOf(channelFilterTag) + 1;
            int childrenCount = channelFilterTag.Children.Count;
            
            List<ChannelFilterTag> childrenTags = new List<ChannelFilterTag>();
            for (int i = 0; i < childrenCount; i++)
            {
                childrenTags.Add(channelFilterTag.Children[i]);
            }
            
            ChannelFilterTags = ChannelFilterTags.InsertRange(startIndex, childrenTags);
        }
        
        private void HideChildren(ChannelFilterTag channelFilterTag)
        {
            // Expanded descendants are collapsed first, so their inserted rows are gone before the
            // direct children are removed. Otherwise the range removed just after the tag would
            // hold the wrong rows.
            for (int i = 0; i < channelFilterTag.Children.Count; i++)
            {
                ChannelFilterTag child = channelFilterTag.Children[i];
                if (IsExpanded(child))
                {
                    tagExpanded[child.Id] = false;
                    child.IsExpanded = false;
                    HideChildren(child);
                }
            }
            
            int startIndex = ChannelFilterTags.IndexOf(channelFilterTag) + 1;
            int childrenCount = channelFilterTag.Children.Count;
            
            // This assumes the direct children sit directly after the tag, as ExpandChildren
            // placed them.
            ChannelFilterTags = ChannelFilterTags.RemoveRange(startIndex, childrenCount);
        }
    }
}
