namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Answer to asking the next tracks of a tuned channel; read as a TuneStationAnswer by the
    /// track request.
    /// </summary>
    public class GetNextTracksAnswer : TuneStationAnswer
    {
        public FavoritesSummary FavoritesSummary { get; set; }
    }
}
