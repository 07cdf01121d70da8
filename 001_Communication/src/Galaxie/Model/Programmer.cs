namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The programmer (curator) of a channel.
    /// </summary>
    public class Programmer : DataModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Biography { get; set; }
        public Image Picture { get; set; }
    }
}
