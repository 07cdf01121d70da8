
/*
 * Collection whose items are PaginatedList objects; it adds no members.
 */
namespace Galaxie.Core.Data.Model;

public class SearchResultCollection : DataCollectionModelExtension<PaginatedList>
{
}
