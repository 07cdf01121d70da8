namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A message played before a track.
    /// </summary>
    public class MessagingTrack : DataModel
    {
        public string Id { get; set; }
        public string BackendId { get; set; }
        public string Link { get; set; }
        public int Duration { get; set; }
    }
}
