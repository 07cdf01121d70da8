namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Answer to tuning a channel.
    /// </summary>
    public class TuneStationAnswer : DataModel
    {
        public TuneSession TuneSession { get; set; }
        public Channel CurrentChannel { get; set; }
    }
}
