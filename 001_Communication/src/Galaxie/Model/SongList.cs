using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A list of tracks.
    /// </summary>
    public class SongList : DataModel
    {
        public IList<Track> Tracks { get; set; } = new List<Track>();
    }
}
