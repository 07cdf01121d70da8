/*
 * Parses the response to saving meta-channel option choices by mapping its meta channel info
 * through the Channel model parser and returning that channel.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class SaveMetaChannelOptionsSelection : ProtoParser<SaveMetaChannelOptionsSelectionResponse>
    {
        protected override DataModel Parse(SaveMetaChannelOptionsSelectionResponse response)
        {
            return new Model.Parser.Channel().Parse(response.meta_channel_info);
        }
    }
}
