/*
 * Holds a section link with its image, labels and custom dimension; no member has a starting
 * value, so each reads as null until set.
 */
namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A link of a section.
    /// </summary>
    public class LinkItem : DataModel
    {
        public string SectionItemID { get; set; }
        public string UrlLink { get; set; }
        public string UrlImage { get; set; }
        public string Label { get; set; }
        public string SubLabel { get; set; }
        public CustomDimension CustomDimension { get; set; }
    }
}
