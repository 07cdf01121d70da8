/*
 * Builds a GetChannelByIdRequest for one or more channels. Callers add ids to the list that the
 * constructor creates empty and may set DataOptions. GetData then copies each id in order and
 * converts each option through ProtobufUtil.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Request.Implementation
{
	internal class GetChannelById : BaseRequest
	{
		public GetChannelById()
		{
			ChannelIds = new List<string>();
		}

		public virtual IList<string> ChannelIds { get; }

		public virtual IEnumerable<DataOption> DataOptions { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "GetChannelById";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
			var proto = new com.cyrodor.galaxie.api.proto.GetChannelByIdRequest
            {
				session_token = Token
			};
			foreach (string id in ChannelIds)
			{
				proto.channel_id.Add(id);
			}
			// A null DataOptions sends no options at all, and an empty ChannelIds list likewise
			// sends no ids.
			if (DataOptions != null)
			{
				foreach (DataOption option in DataOptions)
				{
					proto.data_option.Add(ProtobufUtil.ToProtoDataOption(option));
				}
			}
			return proto;
		}
	}
}
