/*
 * Turns the favorites response into a paginated list model. Its list sub-message goes to a
 * PaginatedList parser, and that parser's result is returned as is.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetFavorites : ProtoParser<GalaxieApi.GetFavoritesResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetFavoritesResponse response)
		{
			GalaxieApi.GPaginatedList cResponse = response.list;

			var oPaginatedListParser = new PaginatedList();
			return oPaginatedListParser.Parse(cResponse);
		}
	}
}
