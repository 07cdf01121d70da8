/*
 * Converts a profile tune-history response into a paginated list model. The list field goes
 * through a PaginatedList parser, whose result is returned unchanged.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetProfileTuneHistory : ProtoParser<GalaxieApi.GetProfileTuneHistoryResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetProfileTuneHistoryResponse response)
		{

			var paginatedListProtoParser = new PaginatedList();
			DataModel paginatedList = paginatedListProtoParser.Parse(response.list);
			return paginatedList;
		}
	}
}
