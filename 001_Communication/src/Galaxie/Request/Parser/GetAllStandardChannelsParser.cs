/*
 * Turns the response listing all standard channels into a paginated list model. Its single
 * GPaginatedList goes through a PaginatedList parser, and that parser's result is returned
 * unchanged.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetAllStandardChannelsParser : ProtoParser<GalaxieApi.GetAllStandardChannelsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetAllStandardChannelsResponse response)
		{
			GalaxieApi.GPaginatedList cResponse = response.list;

			var oPaginatedListParser = new PaginatedList();
			return oPaginatedListParser.Parse(cResponse);
		}
	}
}
