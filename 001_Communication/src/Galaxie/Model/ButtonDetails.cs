namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The colours of a button.
    /// </summary>
    public class ButtonDetails : DataModel
    {
        public string BackgroundColor { get; set; }
        public string TextColor { get; set; }
    }
}
