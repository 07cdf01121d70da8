namespace Communication.Galaxie.Model
{
    /// <summary>
    /// One item of a section: a channel, a hero banner or a link.
    /// </summary>
    public class SectionItem : DataModel
    {
        public string ItemType { get; set; }
        public Channel Channel { get; set; }
        public HeroBannerItem HeroBanner { get; set; }
        public LinkItem LinkItem { get; set; }
    }
}
