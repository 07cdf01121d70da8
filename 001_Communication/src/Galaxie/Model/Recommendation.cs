namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A recommended channel.
    /// </summary>
    public class Recommendation : DataModel
    {
        public Channel Channel { get; set; }
    }
}
