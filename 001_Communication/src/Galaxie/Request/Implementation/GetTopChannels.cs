/*
 * Builds a top-channels request from the session token and the paging option. ProtobufUtil turns
 * the caller's PaginatedListOption into the proto param, the same conversion SearchMetadata uses
 * for its page.
 */
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for a page of the top channels.
    /// </summary>
    internal class GetTopChannels : BaseRequest
    {
        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetTopChannels";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetTopChannelsRequest
            {
                session_token = Token,
                param = ProtobufUtil.ToProtoParam(Option)
            };
            return proto;
        }
    }
}
