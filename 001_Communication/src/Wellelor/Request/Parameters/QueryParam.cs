/*
 * A value struct naming a parent item by type and ID, the child type to list, and the paging
 * options.
 */
namespace Communication.Galaxie.Request.Parameters
{
    public struct QueryParam
    {
        public DataType ChildType { get; set; }
        public PaginatedListOption PaginatedListOptions { get; set; }
        public string ParentId { get; set; }
        public DataType ParentType { get; set; }
    }
}
