/*
 * Holds a genre with its vibe code, icons and channels; the channel list starts empty while Icons
 * stays null until set.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A genre and its channels.
    /// </summary>
    public class Genre : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string VibeCode { get; set; }
        public Resource Icons { get; set; }
        public IList<Channel> Channels { get; set; } = new List<Channel>();
    }
}
