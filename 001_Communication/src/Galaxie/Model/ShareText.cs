namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The text and link to share a channel.
    /// </summary>
    public class ShareText : DataModel
    {
        public string Text { get; set; }
        public string Url { get; set; }
    }
}
