/*
 * Holds the label, image and link data for one hero banner entry.
 */
namespace Galaxie.Core.Data.Model
{
    public class HeroBannerItem: DataModelExtension
    {
        public string Label { get; set; }
        public string  SectionItemID { get; set; }
        public string UrlImage { get; set; }
        public string UrlLink { get; set; }
    }
}
