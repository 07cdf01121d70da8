/*
 * Filter tag category exposed to views. Its tag list and expand/collapse state are delegated to a
 * private ChannelFilterTagManager it owns. The category raises the change notices itself: after
 * assigning the list and after each toggle, so views bound to ChannelFilterTags re-read the list
 * the manager now holds.
 */
using System.Collections.Immutable;
using Communication.Galaxie;
using Galaxie.Core.Service;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A category of channel filter tags, with its images by size.
    /// </summary>
    public class ChannelFilterCategory : DataModelExtension, IChannelFilterTagManager
    {
        private string name;
        public string Name
        {
            get => name;
            internal set
            {
                if (value == name) { return; }
                name = value;
                NotifyPropertyChanged();
            }
        }

        private string description;
        public string Description
        {
            get => description;
            internal set
            {
                if (value == description) { return; }
                description = value;
                NotifyPropertyChanged();
            }
        }

        private string id;
        public string Id
        {
            get => id;
            internal set
            {
                if (value == id) { return; }
                id = value;
                NotifyPropertyChanged();
            }
        }

        private TagCode tagCode;
        public TagCode TagCode
        {
            get => tagCode;
            internal set
            {
                if (value == tagCode) { return; }
                tagCode = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Images keyed by the DataOption for each size; starts empty rather than null.
        /// </summary>
        private IImmutableDictionary<DataOption, ImageData> images = ImmutableDictionary<DataOption, ImageData>.Empty;
        public IImmutableDictionary<DataOption, ImageData> Images
        {
            get => images;
            internal set
            {
                if (Equals(value, images)) { return; }
                images = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Created with an empty list, so ChannelFilterTags is never null before data arrives. It
        /// is readonly and private, so every change to the list goes through this class.
        /// </summary>
        private readonly ChannelFilterTagManager tagManager = new ChannelFilterTagManager { ChannelFilterTags = ImmutableList<ChannelFilterTag>.Empty };

        /// <summary>
        /// The tags shown for this category: the top-level tags, with the children of each expanded
        /// tag right after it.
        /// </summary>
        public IImmutableList<ChannelFilterTag> ChannelFilterTags
        {
            get => tagManager.ChannelFilterTags;
            set
            {
                // Compares with the list the manager currently holds; for ImmutableList this is
                // reference equality, so a new list instance always notifies.
                if (Equals(value, tagManager.ChannelFilterTags)) { return; }
                tagManager.ChannelFilterTags = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsExpanded(ChannelFilterTag channelFilterTag)
        {
            return tagManager.IsExpanded(channelFilterTag);
        }

        /// <summary>
        /// The toggle happens inside the manager; this notice is raised afterwards so bindings
        /// refresh and show the tag's children appearing or disappearing.
        /// </summary>
        public void ToggleChannelFilterTagChildren(ChannelFilterTag channelFilterTag)
        {
            tagManager.ToggleChannelFilterTagChildren(channelFilterTag);
            NotifyPropertyChanged(nameof(ChannelFilterTags));
        }
    }
}
