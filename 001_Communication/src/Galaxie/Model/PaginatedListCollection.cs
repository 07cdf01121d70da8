/*
 * Holds several paginated lists, each with its own page state and token; the outer list starts
 * empty.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Several paginated lists.
    /// </summary>
    public class PaginatedListCollection : DataModel
    {
        public IList<PaginatedList> Lists { get; set; } = new List<PaginatedList>();
    }
}
