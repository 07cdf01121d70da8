/*
 * Channel record kept in the data storage. It collects the channel's descriptive fields,
 * smart/linear status, icons, tags, genres and the top artists and tracks. Each setter raises a
 * change notice only when the value changes, and IsSmart also notifies the derived SmartState.
 * IsUpToDate maps each requested DataOption to the field it fills, so the loader can skip server
 * calls for data that is already present.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A channel, cached by id in the data storage so every reply about it updates one instance.
    /// </summary>
    public class Channel : DataModelExtension, IStorable, ISetLikeable
    {
        private string channelDescription;
        public string ChannelDescription
        {
            get => channelDescription;
            internal set
            {
                if (value == channelDescription) { return; }
                channelDescription = value;
                NotifyPropertyChanged();
            }
        }

        private MetaChannelInfo metaChannelInfo;
        public MetaChannelInfo MetaChannelInfo
        {
            get => metaChannelInfo;
            internal set
            {
                if (Equals(value, metaChannelInfo)) { return; }
                metaChannelInfo = value;
                NotifyPropertyChanged();
            }
        }

        private string genreId;
        /// <summary>
        /// Read by IsUpToDate for DataOption.ChannelGenre, where null or empty means the genre has
        /// not been loaded.
        /// </summary>
        public string GenreId
        {
            get => genreId;
            internal set
            {
                if (value == genreId) { return; }
                genreId = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Three-valued flag: Unknown means not loaded yet (see IsUpToDate). False is a real answer
        /// and counts as loaded.
        /// </summary>
        private BooleanValue isSmart;
        public BooleanValue IsSmart
        {
            get => isSmart;
            internal set
            {
                if (value == isSmart) { return; }
                isSmart = value;
                NotifyPropertyChanged();
                // SmartState is computed from IsSmart and has no setter, so this extra notice is
                // the only way views bound to SmartState learn it has changed.
                NotifyPropertyChanged(nameof(SmartState));
            }
        }

        /// <summary>
        /// Smart when the server marks the channel smart; linear otherwise, including unknown.
        /// </summary>
        public ChannelSmartState SmartState => IsSmart == BooleanValue.True ? ChannelSmartState.Smart : ChannelSmartState.Linear;

        private ChannelType channelType;
        public ChannelType ChannelType
        {
            get => channelType;
            internal set
            {
                if (value == channelType) { return; }
                channelType = value;
                NotifyPropertyChanged();
            }
        }

        private ChannelQualifiers channelQualifiers;
        public ChannelQualifiers ChannelQualifiers
        {
            get => channelQualifiers;
            internal set
            {
                if (value == channelQualifiers) { return; }
                channelQualifiers = value;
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

        private LikeStatus likeStatus;
        public LikeStatus LikeStatus
        {
            get => likeStatus;
            // Public, unlike most setters here, so code outside this assembly can update the like
            // status.
            set
            {
                if (value == likeStatus) { return; }
                likeStatus = value;
                NotifyPropertyChanged();
            }
        }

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

        private string nameHighlightCoordinates;
        public string NameHighlightCoordinates
        {
            get => nameHighlightCoordinates;
            internal set
            {
                if (value == nameHighlightCoordinates) { return; }
                nameHighlightCoordinates = value;
                NotifyPropertyChanged();
            }
        }

        private string curatorNames;
        public string CuratorNames
        {
            get => curatorNames;
            internal set
            {
                if (value == curatorNames) { return; }
                curatorNames = value;
                NotifyPropertyChanged();
            }
        }

        private string number;
        public string Number
        {
            get => number;
            internal set
            {
                if (value == number) { return; }
                number = value;
                NotifyPropertyChanged();
            }
        }

        private bool hasRelatedChannels;
        public bool HasRelatedChannels
        {
            get => hasRelatedChannels;
            internal set
            {
                if (value == hasRelatedChannels) { return; }
                hasRelatedChannels = value;
                NotifyPropertyChanged();
            }
        }

        private Programmer programmer;
        public Programmer Programmer
        {
            get => programmer;
            internal set
            {
                if (Equals(value, programmer)) { return; }
                programmer = value;
                NotifyPropertyChanged();
            }
        }

        private ImageResource icons;
        public ImageResource Icons
        {
            get => icons;
            internal set
            {
                if (Equals(value, icons)) { return; }
                icons = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Starts as an empty list rather than null, so readers can enumerate it before any server
        /// data arrives; it is null only if a setter assigns null.
        /// </summary>
        private IImmutableList<ChannelFilterTag> channelFilterTags = ImmutableList<ChannelFilterTag>.Empty;
        public IImmutableList<ChannelFilterTag> ChannelFilterTags
        {
            get => channelFilterTags;
            internal set
            {
                // ImmutableList does not override Equals, so this compares references: a rebuilt
                // list with the same tags still counts as a change and raises a notice.
                if (Equals(value, channelFilterTags)) { return; }
                channelFilterTags = value;
                NotifyPropertyChanged();
            }
        }

        private IImmutableList<string> genres = ImmutableList<string>.Empty;
        public IImmutableList<string> Genres
        {
            get => genres;
            internal set
            {
                if (Equals(value, genres)) { return; }
                genres = value;
                NotifyPropertyChanged();
            }
        }

        private AnalyticsData analyticsData;
        public AnalyticsData AnalyticsData
        {
            get => analyticsData;
            internal set
            {
                if (Equals(value, analyticsData)) { return; }
                analyticsData = value;
                NotifyPropertyChanged();
            }
        }

        private string tuneEventDetailId;
        public string TuneEventDetailId
        {
            get => tuneEventDetailId;
            internal set
            {
                if (value == tuneEventDetailId) { return; }
                tuneEventDetailId = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Paged top artists for the channel info page; null until loaded and set back to null by
        /// ClearTopLists.
        /// </summary>
        private PaginatedList topArtists;
        public PaginatedList TopArtists
        {
            get => topArtists;
            internal set
            {
                if (Equals(value, topArtists)) { return; }
                topArtists = value;
                NotifyPropertyChanged();
            }
        }

        private PaginatedList topTracks;
        public PaginatedList TopTracks
        {
            get => topTracks;
            internal set
            {
                if (Equals(value, topTracks)) { return; }
                topTracks = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Drops the top artists and tracks kept for the channel info page.
        /// </summary>
        public void ClearTopLists()
        {
            // Each assignment raises a notice only if the list was non-null, so calling this twice
            // notifies only the first time.
            TopArtists = null;
            TopTracks = null;
        }

        public LikeableType LikeableType => LikeableType.Channel;

        /// <summary>
        /// Explicit interface member, readable only through IStorable.
        /// </summary>
        StorableType IStorable.StorableType => StorableType.Channel;

        /// <summary>
        /// Returns false at the first requested option whose field is not loaded yet; options that
        /// do not describe a channel field are accepted.
        /// </summary>
        internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            // Stops at the first option whose field is missing; an empty option list returns true.
            // Example: with [ChannelDescription, ChannelIconSmall], a description of "Jazz" and
            // Icons holding only ChannelIconMedium, the first option passes, the second fails, and
            // the method returns false.
            foreach (var dataOption in dataOptions)
            {
                bool isUpToDate;
                switch (dataOption)
                {
                    case DataOption.ChannelDescription:
                        // An empty string counts as not loaded, the same as null.
                        isUpToDate = !string.IsNullOrEmpty(ChannelDescription);
                        break;
                    case DataOption.ChannelProgrammer:
                        isUpToDate = Programmer != null;
                        break;
                    case DataOption.ChannelGenre:
                        isUpToDate = !string.IsNullOrEmpty(GenreId);
                        break;
                    case DataOption.ChannelLikeStatus:
                        isUpToDate = LikeStatus != LikeStatus.Unsetted;
                        break;
                    case DataOption.ChannelIsSmartEnabled:
                        // Only Unknown counts as missing; True and False both mean the server
                        // answered.
                        isUpToDate = IsSmart != BooleanValue.Unknown;
                        break;
                    case DataOption.ChannelIconSmall:
                    case DataOption.ChannelIconMedium:
                    case DataOption.ChannelIconLarge:
                    case DataOption.ChannelIconLargeWide:
                        // Icons.Images is keyed by the same DataOption used to request each size,
                        // so the presence of the key shows whether that size was loaded. Null
                        // Icons means no size is loaded.
                        isUpToDate = Icons != null && Icons.Images.ContainsKey(dataOption);
                        break;
                    default:
                        // Options this class does not handle are treated as loaded so they never
                        // block the check.
                        isUpToDate = true;
                        break;
                }
                if (!isUpToDate) { return false; }
            }
            return true;
        }
    }
}
