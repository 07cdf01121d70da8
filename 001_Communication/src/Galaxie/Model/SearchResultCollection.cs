using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The result lists of a search.
    /// </summary>
    public class SearchResultCollection : DataModel
    {
        public IList<PaginatedList> PaginatedLists { get; set; } = new List<PaginatedList>();
    }
}
