/*
 * Represents an immutable queue of tunable tracks in which the first entry is the current track
 * and the last popped entry is kept as the previous track. Popping returns a new lineup, so an
 * existing lineup never changes after construction.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using Newtonsoft.Json;

namespace Galaxie.Core.Data.Model
{
    public class TrackLineup
    {
        /// <summary>
        /// Taken from the first entry at construction, so it is left out of JSON output.
        /// </summary>
        [JsonIgnore]
        public TunableTrack CurrentTrack
        {
            get;
        }

        public bool IsEmpty
        {
            get;
        }

        public TunableTrack PreviousTrack
        {
            get;
            private set;
        }

        public ImmutableList<TunableTrack> Tracks
        {
            get;
        } = ImmutableList<TunableTrack>.Empty;

        /// <summary>
        /// An empty lineup has an empty Tracks list and null current and previous tracks.
        /// </summary>
        public TrackLineup()
        {
            IsEmpty = true;
        }

        public TrackLineup(ImmutableList<TunableTrack> trackList)
        {
            Tracks = trackList;

            if (trackList.Count > 0)
            {
                CurrentTrack = this.GetTrack(0);
                return;
            }
            IsEmpty = true;
        }

        public TrackLineup(ImmutableList<TunableTrack> trackList, TunableTrack previousTrack)
        {
            PreviousTrack = previousTrack;
            Tracks = trackList;

            if (trackList.Count > 0)
            {
                CurrentTrack = this.GetTrack(0);
                return;
            }
            IsEmpty = true;
        }

        /// <summary>
        /// Indexes at or past Count return null. For a two-track lineup, index 2 gives null.
        /// </summary>
        public TunableTrack GetTrack(int index)
        {
            if (Tracks.Count <= index)
            {
                return null;
            }

            return Tracks[index];
        }

        /// <summary>
        /// For tracks [A, B, C] this yields [B, C] with current B and previous A. Popping an empty
        /// lineup yields another empty one whose previous track is this lineup's null current
        /// track.
        /// </summary>
        public TrackLineup PopCurrentTrack()
        {
            return new TrackLineup(Tracks.Count > 0 ? Tracks.RemoveAt(0) : ImmutableList<TunableTrack>.Empty)
            {
                PreviousTrack = CurrentTrack
            };
        }
    }
}
