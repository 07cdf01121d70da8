/*
 * Converts a metadata-lists response, which holds several paginated lists, into a
 * PaginatedListCollection with one parsed model per list.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetMetadataLists : ProtoParser<GalaxieApi.GetMetadataListsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetMetadataListsResponse response)
		{
			var cProtoPaginatedLists = response.list;

			var oPaginatedListCollection = new PaginatedListCollection();
			var oPaginatedListCollectionItems = oPaginatedListCollection.Lists;
			var oPaginatedListParser = new PaginatedList();
			// A single PaginatedList parser handles every list, and lists keep the order they have
			// in the response. No lists gives an empty collection.
			foreach (var cProtoPaginatedList in cProtoPaginatedLists)
			{
				oPaginatedListCollectionItems.Add(oPaginatedListParser.Parse(cProtoPaginatedList));
			}

			return oPaginatedListCollection;
		}
	}
}
