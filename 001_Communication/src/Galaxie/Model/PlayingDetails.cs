namespace Communication.Galaxie.Model
{
    /// <summary>
    /// What a channel is playing.
    /// </summary>
    public class PlayingDetails : DataModel
    {
        public TrackLineup Playlist { get; set; }
        public Channel Channel { get; set; }
    }
}
