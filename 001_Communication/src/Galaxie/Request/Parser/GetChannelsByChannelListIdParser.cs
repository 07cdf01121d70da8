/*
 * Reads the channels of one channel list. The response's item field holds a paginated list, which
 * a PaginatedList parser turns into the returned model.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetChannelsByChannelListIdParser : ProtoParser<GalaxieApi.GetChannelsByChannelListIdResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetChannelsByChannelListIdResponse response)
		{
			var paginatedListProtoParser = new PaginatedList();
			DataModel paginatedList = paginatedListProtoParser.Parse(response.item);
			return paginatedList;
		}
	}
}
