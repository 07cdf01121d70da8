/*
 * Requests the list of standard channels with the session token. ProtobufUtil.ToProtoParam turns
 * Option into the protobuf paging parameter, so page size, sort and data options come from the
 * caller's choice.
 */
using Communication.Galaxie.Request.Parameters;
using com.cyrodor.galaxie.api.proto;


namespace Communication.Galaxie.Request.Implementation
{
	internal class GetAllStandardChannelsRequest : BaseRequest
	{
        public virtual PaginatedListOption Option { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "GetAllStandardChannels";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
			return new com.cyrodor.galaxie.api.proto.GetAllStandardChannelsRequest
			{
				session_token = Token,
                param = ProtobufUtil.ToProtoParam(Option)
			};
		}
	}
}
