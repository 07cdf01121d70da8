/*
 * Requests the history of one channel. GetData writes ChannelId, the session token and Option into
 * a GetChannelHistoryRequest, converting Option through ProtobufUtil.ToProtoParam, so Option sets
 * the page size, sort and data options.
 */
using Communication.Galaxie.Request.Parameters;
using com.cyrodor.galaxie.api.proto;


namespace Communication.Galaxie.Request.Implementation
{
	internal class GetChannelHistory : BaseRequest
	{
        public virtual string ChannelId { private get; set; }

        public virtual PaginatedListOption Option { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "GetChannelHistory";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
			return new GetChannelHistoryRequest
			{
				session_token = Token,
                channel_id = ChannelId,
                param = ProtobufUtil.ToProtoParam(Option)
			};
		}
	}
}
