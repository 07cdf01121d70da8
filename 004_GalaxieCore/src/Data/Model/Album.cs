/*
 * Holds an album's metadata as a model that raises a change notification whenever a value changes.
 * Only this assembly can set values, through the internal setters. Its artists live in the base
 * collection. IsUpToDate checks whether the fields needed for a set of data options are already
 * filled in, and it also asks each artist the same question.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie;
using static Communication.Galaxie.DataOption;

namespace Galaxie.Core.Data.Model {

    public class Album : DataCollectionModelExtension<Artist>, IStorable {

        private IImmutableDictionary<DataOption, ImageData> covers;
        private string id;
        private bool infoNotAvailable;
        private string label;
        private LikeStatus likeStatus;
        private string title;
        private int trackCount;
        private IImmutableList<string> trackIDs;
        private int year;

        /// <summary>
        /// Starts with empty track and cover collections instead of null, so IsUpToDate can call
        /// ContainsKey on covers right away.
        /// </summary>
        public Album() {
            trackIDs = ImmutableList<string>.Empty;
            covers = ImmutableDictionary<DataOption, ImageData>.Empty;
        }

        /// <summary>
        /// Keeps the given cover dictionary as it is, and still starts the track list empty.
        /// </summary>
        public Album(IImmutableDictionary<DataOption, ImageData> covers) {
            trackIDs = ImmutableList<string>.Empty;
            this.covers = covers;
        }

        /// <summary>
        /// Unlike the scalar properties, this setter and the TrackIDs setter notify on every
        /// assignment, even when the same instance is assigned again.
        /// </summary>
        public IImmutableDictionary<DataOption, ImageData> Covers {
            get => covers;
            internal set {
                covers = value;
                NotifyPropertyChanged(nameof(Covers));
            }
        }

        public string Id {
            get => id;
            internal set {
                // Assigning the current value does nothing and raises no notification, so
                // listeners only hear about real changes. The other scalar setters follow the same
                // rule.
                if (value == id) {
                    return;
                }
                id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        public bool InfoNotAvailable {
            get => infoNotAvailable;
            internal set {
                if (value.Equals(infoNotAvailable)) {
                    return;
                }
                infoNotAvailable = value;
                NotifyPropertyChanged(nameof(InfoNotAvailable));
            }
        }

        public string Label {
            get => label;
            internal set {
                if (value == label) {
                    return;
                }
                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        public LikeStatus LikeStatus {
            get => likeStatus;
            internal set {
                if (value == likeStatus) {
                    return;
                }
                likeStatus = value;
                NotifyPropertyChanged(nameof(LikeStatus));
            }
        }

        public string Title {
            get => title;
            internal set {
                if (value == title) {
                    return;
                }
                title = value;
                NotifyPropertyChanged(nameof(Title));
            }
        }

        public int TrackCount {
            get => trackCount;
            internal set {
                if (value == trackCount) {
                    return;
                }
                trackCount = value;
                NotifyPropertyChanged(nameof(TrackCount));
            }
        }

        public IImmutableList<string> TrackIDs {
            get => trackIDs;
            internal set {
                trackIDs = value;
                NotifyPropertyChanged(nameof(TrackIDs));
            }
        }

        public int Year {
            get => year;
            internal set {
                if (value == year) {
                    return;
                }
                year = value;
                NotifyPropertyChanged(nameof(Year));
            }
        }

        /// <summary>
        /// Returns false at the first requested option whose data is missing, and true otherwise,
        /// including when the option list is empty. Numeric fields count as present when above
        /// zero, and each image option needs its own key in covers. An unlisted option keeps the
        /// previous result, which is always true at that point because a false result has already
        /// returned. For example, with options Year and Large, an album with Year 2001 but no Large
        /// cover returns false.
        /// </summary>
        internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions) {
            var isUpToDate = true;
            foreach (var dataOption in dataOptions) {
                isUpToDate = dataOption switch {
                    DataOption.Year => 0 < Year,
                    DataOption.TrackCount => 0 < TrackCount,
                    DataOption.Label => !string.IsNullOrEmpty(Label),
                    DataOption.Artist => 0 < Collection.Count && IsArtistsUpToDate(dataOptions),
                    DataOption.LikeStatus => LikeStatus != LikeStatus.NotAvailable,
                    Thumbnail => covers.ContainsKey(Thumbnail),
                    SmallThumbnail => covers.ContainsKey(SmallThumbnail),
                    Large => covers.ContainsKey(Large),
                    Medium => covers.ContainsKey(Medium),
                    Square => covers.ContainsKey(Square),
                    SmallSquare => covers.ContainsKey(SmallSquare),
                    _ => isUpToDate
                };
                // Stops at the first missing piece, so any later options, including the recursive
                // artist check, are never evaluated.
                if (!isUpToDate) {
                    return false;
                }
            }

            return true;
        }

        StorableType IStorable.StorableType => StorableType.Album;

        /// <summary>
        /// Passes the full option list to each artist. All is true for an empty collection, but the
        /// Artist case already requires at least one artist before it gets here.
        /// </summary>
        private bool IsArtistsUpToDate(IEnumerable<DataOption> dataOptions)
            => Collection.Select(artist => artist.IsUpToDate(dataOptions)).All(isUpToDate => isUpToDate);

    }

}
