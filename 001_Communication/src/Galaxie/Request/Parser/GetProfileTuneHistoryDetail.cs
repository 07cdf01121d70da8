/*
 * Reads the detail of a profile's tune history. The response's list sub-message is parsed by a
 * PaginatedList parser, and that model is returned as the result.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetProfileTuneHistoryDetail : ProtoParser<GalaxieApi.GetProfileTuneHistoryDetailResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetProfileTuneHistoryDetailResponse response)
		{
			var cPaginatedList = response.list;

			var oPaginatedListParser = new PaginatedList();
			DataModel paginatedList = oPaginatedListParser.Parse(cPaginatedList);
			return paginatedList;
		}
	}
}
