namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The button of a provider splash screen: its text and colours.
    /// </summary>
    public class ButtonProperties : DataModel
    {
        public string Text { get; set; }
        public string TextColor { get; set; }
        public string BackgroundColor { get; set; }
    }
}
