/*
 * Parses a top-channels response by handing its paginated list to the PaginatedList model parser
 * and returning that result directly. This class adds no mapping of its own.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using PaginatedList = Communication.Galaxie.Model.Parser.PaginatedList;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class GetTopChannels : ProtoParser<GetTopChannelsResponse>
    {
        protected override DataModel Parse(GetTopChannelsResponse response)
        {
            return new PaginatedList().Parse(response.list);
        }
    }
}
