using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A track of a lineup, with its link, its position in the channel and the messages played
    /// before it.
    /// </summary>
    public class TunableTrack : Track
    {
        public string Link { get; set; }
        public System.TimeSpan Offset { get; set; }
        public string Position { get; set; }
        public System.DateTime StartTime { get; set; }
        public IList<MessagingTrack> Messages { get; set; } = new List<MessagingTrack>();
    }
}
