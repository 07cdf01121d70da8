using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
    /// <summary>
    /// The response is reduced to its meta channel info, parsed as a Channel model.
    /// </summary>
    internal class SaveMetaChannelOptionsSelection : ProtoParser<SaveMetaChannelOptionsSelectionResponse>
    {
        protected override DataModel Parse(SaveMetaChannelOptionsSelectionResponse response)
        {
            return new Model.Parser.Channel().Parse(response.meta_channel_info);
        }
    }
}
