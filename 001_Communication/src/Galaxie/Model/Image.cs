namespace Communication.Galaxie.Model
{
    /// <summary>
    /// An image; its format is given as a DataOption.
    /// </summary>
    public class Image : DataModel
    {
        public DataOption Id { get; set; }
        public System.Uri Uri { get; set; }
    }
}
