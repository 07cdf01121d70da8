/*
 * Converts a page-change response, which carries several paginated lists, into one
 * PaginatedListCollection holding a parsed model per list.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class ChangePage : ProtoParser<GalaxieApi.GetPaginatedListPagesResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetPaginatedListPagesResponse response)
		{
			var cProtoPaginatedLists = response.list;

			var oPaginatedListCollection = new PaginatedListCollection();
			var oPaginatedListCollectionItems = oPaginatedListCollection.Lists;
			var oPaginatedListParser = new PaginatedList();
			// One PaginatedList parser serves every entry, and lists keep their response order. An
			// empty response list yields an empty collection.
			foreach(var cProtoPaginatedList in cProtoPaginatedLists)
			{
				oPaginatedListCollectionItems.Add(oPaginatedListParser.Parse(cProtoPaginatedList));
			}

			return oPaginatedListCollection;
		}
	}
}
