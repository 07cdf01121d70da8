/*
 * Parses a search response into a SearchResultCollection that holds one parsed paginated list for
 * each list in the response, in response order.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class SearchMetadata: ProtoParser<SearchMetadataResponse>
    {
        protected override DataModel Parse(SearchMetadataResponse response)
        {
            // A single PaginatedList parser is reused for every list. A response with no lists
            // yields an empty collection.
            PaginatedList paginatedListParser = new PaginatedList();
            SearchResultCollection searchResults = new SearchResultCollection();
            foreach (GPaginatedList iterator in response.list)
            {
                searchResults.PaginatedLists.Add(paginatedListParser.Parse(iterator));    
            }
            return searchResults;
        }
    }
}
