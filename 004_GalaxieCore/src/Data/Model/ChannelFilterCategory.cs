using System.Collections.Immutable;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A category of channel filter tags, with its images by size.
    /// </summary>
    public class ChannelFilterCategory : DataModelExtension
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

        private string tagCode;
        public string TagCode
        {
            get => tagCode;
            internal set
            {
                if (value == tagCode) { return; }
                tagCode = value;
                NotifyPropertyChanged();
            }
        }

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

        private IImmutableList<ChannelFilterTag> channelFilterTags = ImmutableList<ChannelFilterTag>.Empty;
        public IImmutableList<ChannelFilterTag> ChannelFilterTags
        {
            get => channelFilterTags;
            internal set
            {
                if (Equals(value, channelFilterTags)) { return; }
                channelFilterTags = value;
                NotifyPropertyChanged();
            }
        }
    }
}
