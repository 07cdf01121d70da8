using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A section of a page; its items are fetched separately by its id.
    /// </summary>
    public class Section : DataModel
    {
        public string SectionID { get; set; }
        public string Label { get; set; }
        public string UrlLink { get; set; }
        public string ItemType { get; set; }
        public string LinkLabel { get; set; }
        public bool IsForceAlwaysVisible { get; set; }
        public bool IsForceAlwaysInvisible { get; set; }
        public bool IsRefreshable { get; set; }
        public bool IsScrollable { get; set; }
        public SectionType SectionType { get; set; }
        public IList<SectionItem> SectionItems { get; set; } = new List<SectionItem>();
    }
}
