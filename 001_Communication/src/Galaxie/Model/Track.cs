/*
 * Holds a song as the server describes it: identity, title, duration, label, like status, artist
 * display strings, artists and album. The artist list starts empty and is not null unless
 * replaced.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A song as the server describes it.
    /// </summary>
    public class Track : DataModel
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public System.TimeSpan Duration { get; set; }
        public string Label { get; set; }
        public LikeStatus LikeStatus { get; set; }
        public string ArtistDisplayWithIds { get; set; }
        public string ArtistDisplayWithNames { get; set; }
        public bool InfoNotAvailable { get; set; }
        public IList<Artist> Artists { get; set; } = new List<Artist>();
        public Album Album { get; set; }
    }
}
