using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The items of a section.
    /// </summary>
    public class SectionItemList : DataModel
    {
        public IList<SectionItem> SectionItems { get; set; } = new List<SectionItem>();
        public bool ItemsTruncated { get; set; }
    }
}
