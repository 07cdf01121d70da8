namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A contact-us category.
    /// </summary>
    public class ContactUsCategory : DataModel
    {
        public string Key { get; set; }
        public string Text { get; set; }
    }
}
