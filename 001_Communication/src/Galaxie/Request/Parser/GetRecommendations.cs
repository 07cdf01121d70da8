/*
 * Turns a recommendations response into a paginated list model by passing its GPaginatedList to a
 * PaginatedList parser and returning what it builds.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetRecommendations : ProtoParser<GalaxieApi.GetRecommendationsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetRecommendationsResponse response)
		{
			GalaxieApi.GPaginatedList cResponse = response.list;

			var oPaginatedListParser = new PaginatedList();
			return oPaginatedListParser.Parse(cResponse);
		}
	}
}
