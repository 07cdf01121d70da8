/*
 * Holds a labelled link entry with sublabel, image, target link and custom dimension; none of its
 * setters raise notifications.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model
{
    public class LinkItem: DataModelExtension
    {
        public CustomDimension CustomDimension { get; set; }
        public string Label { get; set; }
        public string SectionItemID { get; set; }
        public string SubLabel { get; set; }
        public string UrlImage { get; set; }
        public string UrlLink { get; set; }
    }
}
