namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A hero banner of a section.
    /// </summary>
    public class HeroBannerItem : DataModel
    {
        public string SectionItemID { get; set; }
        public string UrlLink { get; set; }
        public string UrlImage { get; set; }
        public string Label { get; set; }
    }
}
