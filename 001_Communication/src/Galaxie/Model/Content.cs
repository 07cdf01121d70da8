namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A text content (privacy policy, terms).
    /// </summary>
    public class Content : DataModel
    {
        public string Data { get; set; }
    }
}
