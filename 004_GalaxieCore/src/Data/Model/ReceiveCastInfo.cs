using System.Collections.Generic;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// What the cast receiver reports about its playback: the channel, the position in the current
    /// track (milliseconds, as text) and the tracks it holds.
    /// </summary>
    public class ReceiveCastInfo
    {
        public string ChannelId { get; set; }

        public string ChannelSeedId { get; set; }

        public string CurrentTime { get; set; }

        public List<CastTrackInfo> Tracks { get; set; } = new List<CastTrackInfo>();
    }

    /// <summary>
    /// One track held by the cast receiver, with the ads played before it.
    /// </summary>
    public class CastTrackInfo
    {
        public string Id { get; set; }

        public string Position { get; set; }

        public List<CastAdInfo> Ads { get; set; } = new List<CastAdInfo>();
    }

    /// <summary>
    /// An ad held by the cast receiver.
    /// </summary>
    public class CastAdInfo
    {
        public string Id { get; set; }

        public int AdDuration { get; set; }
    }
}
