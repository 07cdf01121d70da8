/*
 * Builds the GetChannelsByChannelListId request. GetData packs the Token from the base request,
 * the channel list id and the paging option, converted by ProtobufUtil, into a new proto. The
 * request is neither exclusive nor sequential, and its inputs can be set from outside but are read
 * only inside.
 */
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for a page of the channels of a channel list.
    /// </summary>
    internal class GetChannelsByChannelListIdRequest : BaseRequest
    {
        public virtual string ID { private get; set; }
        public virtual PaginatedListOption PaginatedListOption { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetChannelsByChannelListId";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetChannelsByChannelListIdRequest
            {
                session_token = Token,
                channel_list_id = ID,
                param = ProtobufUtil.ToProtoParam(PaginatedListOption)
            };
            return proto;
        }
    }
}
