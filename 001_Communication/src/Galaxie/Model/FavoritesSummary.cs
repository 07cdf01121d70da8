namespace Communication.Galaxie.Model
{
    /// <summary>
    /// How many artists, channels and tracks a profile likes or bans.
    /// </summary>
    public class FavoritesSummary : DataModel
    {
        public int BannedArtistCount { get; set; }
        public int BannedChannelCount { get; set; }
        public int BannedTrackCount { get; set; }
        public int LikedArtistCount { get; set; }
        public int LikedChannelCount { get; set; }
        public int LikedTrackCount { get; set; }
    }
}
