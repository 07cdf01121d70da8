/*
 * Holds an album as the album parser builds it; its track ids, cover map and artists start empty,
 * so an album without them has empty collections rather than null.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// An album, with its covers by format.
    /// </summary>
    public class Album : DataModel
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Label { get; set; }
        public int Year { get; set; }
        public int TrackCount { get; set; }
        public IList<string> TrackIDs { get; set; } = new List<string>();
        /// <summary>
        /// Keyed by image format, so the parser keeps only the last cover of each format.
        /// </summary>
        public IDictionary<DataOption, Image> Covers { get; set; } = new Dictionary<DataOption, Image>();
        public IList<Artist> Artists { get; set; } = new List<Artist>();
        public LikeStatus LikeStatus { get; set; }
        public bool InfoNotAvailable { get; set; }
    }
}
