using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The structure of a page: its label and its sections.
    /// </summary>
    public class PageCollection : DataModel
    {
        public string Label { get; set; }
        public IList<Section> SectionList { get; set; } = new List<Section>();
    }
}
