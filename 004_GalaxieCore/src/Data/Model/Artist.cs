/*
 * Artist record kept in the data storage. Each field raises a change notice only when its value
 * changes. LikeableType and StorableType tell generic like and storage code that this is an
 * artist. IsUpToDate lets the loader decide whether a request for extra artist data needs a server
 * call.
 */
using System.Collections.Generic;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// An artist, cached by id in the data storage.
    /// </summary>
    public class Artist : DataModelExtension, IStorable, ISetLikeable
    {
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

        private string biography;
        public string Biography
        {
            get => biography;
            internal set
            {
                if (value == biography) { return; }
                biography = value;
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

        private LikeStatus likeStatus;
        public LikeStatus LikeStatus
        {
            get => likeStatus;
            // Public, unlike the other setters, so code outside this assembly can change the like
            // status after the user likes or dislikes the artist.
            set
            {
                if (value == likeStatus) { return; }
                likeStatus = value;
                NotifyPropertyChanged();
            }
        }

        private ImageData picture;
        public ImageData Picture
        {
            get => picture;
            internal set
            {
                if (Equals(value, picture)) { return; }
                picture = value;
                NotifyPropertyChanged();
            }
        }

        public LikeableType LikeableType => LikeableType.Artist;

        /// <summary>
        /// Explicit interface member: it can only be read through an IStorable reference, not
        /// through an Artist variable.
        /// </summary>
        StorableType IStorable.StorableType => StorableType.Artist;

        /// <summary>
        /// Returns false at the first requested artist field that is not loaded yet.
        /// </summary>
        internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            // Only ArtistLikeStatus is checked; any other option counts as loaded, and an empty
            // option list returns true. Example: [ArtistLikeStatus] with LikeStatus Unsetted
            // returns false, and any other like status returns true.
            foreach (var dataOption in dataOptions)
            {
                if (dataOption == DataOption.ArtistLikeStatus && LikeStatus == LikeStatus.Unsetted)
                    return false;
            }
            return true;
        }
    }
}
