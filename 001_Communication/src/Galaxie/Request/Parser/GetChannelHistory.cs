/*
 * Turns a channel-history response into a paginated list model. Its single list sub-message goes
 * to a PaginatedList parser, and that result is returned unchanged.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetChannelHistory : ProtoParser<GalaxieApi.GetChannelHistoryResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetChannelHistoryResponse response)
		{
			GalaxieApi.GPaginatedList cResponse = response.list;

			var oPaginatedListParser = new PaginatedList();
			var oPaginatedList = oPaginatedListParser.Parse(cResponse);

			return oPaginatedList;
		}
	}
}
