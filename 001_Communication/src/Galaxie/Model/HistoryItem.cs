using System;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A listening event of a profile's history.
    /// </summary>
    public class HistoryItem : DataModel
    {
        public enum EventType
        {
            TuneChannel,
            TuneVibeChannel,
            TuneArtist,
            PlayTrack
        }

        public string TuneEventDetailId { get; set; }
        public DateTime StartTime { get; set; }
        public EventType Type { get; set; }
    }
}
