using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The tracks already played and the tracks to come.
    /// </summary>
    public class TrackLineup : DataModel
    {
        public IList<TunableTrack> PreviousTracks { get; set; } = new List<TunableTrack>();
        public IList<TunableTrack> NextTracks { get; set; } = new List<TunableTrack>();
    }
}
