/*
 * Holds one track's fields, each behind a setter that returns early on an equal value and
 * otherwise raises PropertyChanged through the base. The base holds those changes while EditMode
 * is on, so a parser refilling a cached track sends one batch at the end. Setters are internal for
 * parsers, except LikeStatus, which anyone may set. The artists live in the base collection.
 * IsUpToDate lets a caller ask whether the fields it requested are loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Galaxie.Core.Ads.Vast;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A track, cached by id; its collection holds its artists.
    /// </summary>
    public class Track : DataCollectionModelExtension<Artist>, IStorable, ISetLikeable, ITrack
    {
        private string artistDisplayWithIds;
        public string ArtistDisplayWithIds
        {
            get => artistDisplayWithIds;
            internal set
            {
                // String == compares text, so a new parse with the same text raises no event.
                if (value == artistDisplayWithIds) { return; }
                artistDisplayWithIds = value;
                NotifyPropertyChanged();
            }
        }

        private string artistDisplayWithNames;
        public string ArtistDisplayWithNames
        {
            get => artistDisplayWithNames;
            internal set
            {
                if (value == artistDisplayWithNames) { return; }
                artistDisplayWithNames = value;
                NotifyPropertyChanged();
            }
        }

        private TimeSpan duration;
        public TimeSpan Duration
        {
            get => duration;
            internal set
            {
                // TimeSpan compares by ticks, so an equal length from a new parse is not a change.
                if (value == duration) { return; }
                duration = value;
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

        private bool infoNotAvailable;
        public bool InfoNotAvailable
        {
            get => infoNotAvailable;
            internal set
            {
                if (value == infoNotAvailable) { return; }
                infoNotAvailable = value;
                NotifyPropertyChanged();
            }
        }

        private string label;
        public string Label
        {
            get => label;
            internal set
            {
                if (value == label) { return; }
                label = value;
                NotifyPropertyChanged();
            }
        }

        private LikeStatus likeStatus;
        public LikeStatus LikeStatus
        {
            get => likeStatus;
            set
            {
                // This setter is public, so a like action can update the status in place and bound
                // views get the event.
                if (value == likeStatus) { return; }
                likeStatus = value;
                NotifyPropertyChanged();
            }
        }

        private string title;
        public string Title
        {
            get => title;
            internal set
            {
                if (value == title) { return; }
                title = value;
                NotifyPropertyChanged();
            }
        }

        private Album album;
        public Album Album
        {
            get => album;
            internal set
            {
                // Object.Equals is true for the same reference or two nulls; otherwise it uses
                // Album's own Equals, so a distinct but equal album may count as unchanged.
                if (Equals(value, album)) { return; }
                album = value;
                NotifyPropertyChanged();
            }
        }

        private LikeStatus artistDisplayLikeStatus;
        public LikeStatus ArtistDisplayLikeStatus
        {
            get => artistDisplayLikeStatus;
            internal set
            {
                if (value == artistDisplayLikeStatus) { return; }
                artistDisplayLikeStatus = value;
                NotifyPropertyChanged();
            }
        }

        private bool isAds;
        public bool IsAds
        {
            get => isAds;
            internal set
            {
                if (value == isAds) { return; }
                isAds = value;
                NotifyPropertyChanged();
            }
        }

        private CompanionAd companionAdInfo;
        public CompanionAd CompanionAdInfo
        {
            get => companionAdInfo;
            internal set
            {
                if (Equals(value, companionAdInfo)) { return; }
                companionAdInfo = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Alias of the base Collection: replacing the artists raises PropertyChanged for
        /// "Collection", not for "Artists".
        /// </summary>
        public IImmutableList<Artist> Artists => Collection;

        public LikeableType LikeableType => LikeableType.Track;

        StorableType IStorable.StorableType => StorableType.Track;

        /// <summary>
        /// Returns false at the first requested track field that is not loaded yet.
        /// </summary>
        internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            // Only TrackLikeStatus is checked, and every other option counts as loaded. With no
            // options at all the track is up to date.
            foreach (var dataOption in dataOptions)
            {
                // Unsetted marks a like status not fetched yet. So TrackLikeStatus with Unsetted
                // gives false, and with any other status gives true.
                if (dataOption == DataOption.TrackLikeStatus && LikeStatus == LikeStatus.Unsetted)
                    return false;
            }
            return true;
        }
    }
}
