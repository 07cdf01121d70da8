/*
 * Turns a channels-by-tags response into a FilteredChannelCollection. It carries the
 * can-select-more-tag flag, the perfect-match count, and the matching channels, which are parsed
 * as a paginated list from the response's list field.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetFilteredChannels : ProtoParser<GalaxieApi.GetChannelsByTagsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetChannelsByTagsResponse response)
		{

			return new FilteredChannelCollection
			{
				CanSelectMoreTag = response.can_select_more_tag,
				PerfectMatchCount = response.perfect_match_count,
				PaginatedFilteredChannels = new PaginatedList().Parse(response.list),
			};
		}
	}
}
