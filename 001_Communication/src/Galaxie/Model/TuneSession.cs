namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The state of a tuned channel: its lineup, its token and its skip allowance (-1 skips means
    /// unknown).
    /// </summary>
    public class TuneSession : DataModel
    {
        public TrackLineup TrackLineup { get; set; }
        public string Token { get; set; }
        public int NbrAvailableSkip { get; set; }
        public System.DateTime NextAvailableSkip { get; set; }
    }
}
