/*
 * Wraps a track together with the playback state of one queued occurrence of it. Position, offset,
 * start time and link live in a separate communication model, while title, artists, album, like
 * status and duration are read from the wrapped track. Ad-related state such as the ad source,
 * failure details and companion ad sits on plain properties. Notifications come both from this
 * object's own setters and, through the handler attached in the Track setter, from the wrapped
 * track. Two instances count as the same entry when they share track Id and Position.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Ads.Vast;
using Newtonsoft.Json;
using System;
using System.Collections.Immutable;

namespace Galaxie.Core.Data.Model
{
    public class TunableTrack : DataModelExtension, IEquatable<TunableTrack>, ISetLikeable, ILikeable, ITrack
    {
        /// <summary>
        /// The constructor creates this model so the Link, Offset, Position and StartTime getters
        /// have a model to read. Swapping it through CommunicationModel raises notifications for
        /// the values that differ.
        /// </summary>
        Communication.Galaxie.Model.TunableTrack communicationModel;

        /// <summary>
        /// Backing field for Track. The pass-through getters read it directly, so a Track must be
        /// assigned before they are used, as CreateTunableTrack does.
        /// </summary>
        Track track;

        public Album Album
        {
            get { return track.Album; }
        }

        public LikeStatus ArtistDisplayLikeStatus
        {
            get { return track.ArtistDisplayLikeStatus; }
        }

        public string ArtistDisplayWithIds
        {
            get { return track.ArtistDisplayWithIds; }
        }

        public string ArtistDisplayWithNames
        {
            get { return track.ArtistDisplayWithNames; }
        }

        public IImmutableList<Artist> Artists
        {
            get { return track.Artists; }
        }

        [JsonProperty]
        public string Id
        {
            get { return track.Id; }
        }

        public bool InfoNotAvailable
        {
            get { return track.InfoNotAvailable; }
        }

        public string Label
        {
            get { return track.Label; }
        }

        public LikeStatus LikeStatus
        {
            get { return track.LikeStatus; }
        }

        public string Title
        {
            get { return track.Title; }
        }

        public string AudioAdErrorDetails
        {
            get; set;
        }

        public bool AudioAdFailedToPlay
        {
            get; set;
        }

        public AudioAdSource AudioAdSource
        {
            get; set;
        }

        public CompanionAd CompanionAdInfo
        {
            get; internal set;
        }

        /// <summary>
        /// Unlike the other track-backed properties, Duration writes through to the wrapped track.
        /// </summary>
        public TimeSpan Duration
        {
            get { return track.Duration; }
            set { track.Duration = value; }
        }

        public TrackEndReason EndReason
        {
            get; set;
        }

        public bool IsAds
        {
            get; internal set;
        }

        public bool IsAdsReadyToPlay
        {
            get; set;
        }

        [JsonProperty]
        public string Link
        {
            get { return CommunicationModel.Link; }
            set
            {
                // The static Equals handles a null current or new link, so assigning null to an
                // unset link raises nothing.
                if (Equals(value, CommunicationModel.Link))
                {
                    return;
                }
                
                CommunicationModel.Link = value;
                NotifyPropertyChanged(nameof(Link));
            }
        }

        public TimeSpan Offset
        {
            get
            {
                return CommunicationModel.Offset;
            }
            set
            {
                if (value == CommunicationModel.Offset)
                {
                    return;
                }

                CommunicationModel.Offset = value;
                NotifyPropertyChanged(nameof(Offset));
            }
        }

        [JsonProperty]
        public string Position
        {
            get { return CommunicationModel.Position; }
            internal set
            {
                if (value == CommunicationModel.Position)
                {
                    return;
                }
                
                CommunicationModel.Position = value;
                NotifyPropertyChanged(nameof(Position));
            }
        }

        public DateTime StartTime
        {
            get
            {
                return CommunicationModel.StartTime;
            }
            internal set
            {
                if (value == CommunicationModel.StartTime)
                {
                    return;
                }
                
                CommunicationModel.StartTime = value;
                NotifyPropertyChanged(nameof(StartTime));
            }
        }

        public string TunedToken
        {
            get; set;
        }

        /// <summary>
        /// Track is assigned first so the track-backed properties work. Position and Offset then go
        /// through their setters, which notify only if the values differ from the fresh model's
        /// defaults.
        /// </summary>
        public static TunableTrack CreateTunableTrack(Track trackToConvert, string position, TimeSpan offset)
        {
            return new TunableTrack
            {
                Track = trackToConvert,
                Position = position,
                Offset = offset
            };
        }

        /// <summary>
        /// Delegates to the object override so both paths apply the same Id and Position rule.
        /// </summary>
        public bool Equals(TunableTrack other)
        {
            return Equals((object)other);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TunableTrack tunable))
            {
                return false;
            }

            // The same track at two positions counts as two entries. A copy with the same Id and
            // Position is equal whatever its ad or timing state.
            return Id == tunable.Id &&
                   Position == tunable.Position;
        }

        public override int GetHashCode()
        {
            // Hashes Id alone, which stays consistent with Equals because equal instances share an
            // Id. The unchecked block lets the addition wrap on overflow instead of throwing.
            unchecked
            {
                return 17 * 23 + Id.GetHashCode();
            }
        }

        internal virtual Track Track
        {
            get { return track; }
            set
            {
                // Detaching from the previous track first keeps its later changes from reaching
                // ForwardNotifyPropertyChanged on this instance once it has been replaced.
                if (track != null)
                {
                    track.PropertyChanged -= ForwardNotifyPropertyChanged;
                }
                
                track = value;
                track.PropertyChanged += ForwardNotifyPropertyChanged;
            }
        }

        public TunableTrack()
        {
            communicationModel = new Communication.Galaxie.Model.TunableTrack();
        }

        internal Communication.Galaxie.Model.TunableTrack CommunicationModel
        {
            get
            {
                return communicationModel;
            }
            set
            {
                // The old model is captured before the swap so each of the four values can be
                // compared with what the getters now read from the new model.
                var oldCommunicationModel = CommunicationModel;
                communicationModel = value;

                // With no previous model, all four notifications fire. Otherwise only the
                // properties whose values differ are announced.
                if (oldCommunicationModel == null || oldCommunicationModel.Link != Link)
                {
                    NotifyPropertyChanged(nameof(Link));
                }

                if (oldCommunicationModel == null || oldCommunicationModel.Offset != Offset)
                {
                    NotifyPropertyChanged(nameof(Offset));
                }

                if (oldCommunicationModel == null || oldCommunicationModel.StartTime != StartTime)
                {
                    NotifyPropertyChanged(nameof(StartTime));
                }

                if (oldCommunicationModel == null || oldCommunicationModel.Position != Position)
                {
                    NotifyPropertyChanged(nameof(Position));
                }
            }
        }

        LikeableType ISetLikeable.LikeableType
        {
            get
            {
                return LikeableType.Track;
            }
        }

        /// <summary>
        /// Setting the like status through the interface writes to the wrapped track rather than
        /// storing a separate value here.
        /// </summary>
        LikeStatus ISetLikeable.LikeStatus
        {
            get { return track.LikeStatus; }
            set { track.LikeStatus = value; }
        }
    }
}
