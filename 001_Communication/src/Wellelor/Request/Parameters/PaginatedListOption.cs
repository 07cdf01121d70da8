/*
 * A value struct for how a paged list is requested: an item cap, page size, sort order and
 * criteria, and extra data options. In a default instance, DataOption is null.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Request.Parameters
{
    public struct PaginatedListOption
    {
        public int MaxItem { get; set; }
        public int PageSize { get; set; }
        public SortOrder SortOrder { get; set; }
        public SortCriteria SortCriteria { get; set; }
        public IEnumerable<DataOption> DataOption { get; set; }
    }
}
