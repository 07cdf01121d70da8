using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
    /// <summary>
    /// A search can return several paginated lists; each is parsed and kept in the order received.
    /// </summary>
    internal class SearchMetadata: ProtoParser<SearchMetadataResponse>
    {
        protected override DataModel Parse(SearchMetadataResponse response)
        {
            // One parser instance is reused for every list in the response.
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
