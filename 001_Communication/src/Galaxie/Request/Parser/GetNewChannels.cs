/*
 * Turns the new-channels response into a paginated list model by handing its list field to a
 * PaginatedList parser and returning that result.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetNewChannels : ProtoParser<GalaxieApi.GetNewChannelsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetNewChannelsResponse response)
		{
			var paginatedListProtoParser = new PaginatedList();
			DataModel paginatedList = paginatedListProtoParser.Parse(response.list);
			return paginatedList;
		}
	}
}
