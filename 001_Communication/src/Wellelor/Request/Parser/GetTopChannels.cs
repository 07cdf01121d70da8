using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
    /// <summary>
    /// The whole result is one paginated list, built by the shared PaginatedList parser.
    /// </summary>
    internal class GetTopChannels : ProtoParser<GetTopChannelsResponse>
    {
        protected override DataModel Parse(GetTopChannelsResponse response)
        {
            return new PaginatedList().Parse(response.list);
        }
    }
}
