/*
 * Builds a CreateMixChannelRequest for a new mix of channels. GetData always sets the session
 * token, then adds only what the caller supplied: the name when it is non-empty, the channel ids
 * when the list is set, and each data option converted through ProtobufUtil.
 */
using System.Collections.Generic;
using System.Linq;

namespace Communication.Galaxie.Request.Implementation
{
	internal class CreateChannelMix : BaseRequest
	{
		public virtual IList<string> ChannelsInMix { private get; set; }

		public virtual IEnumerable<DataOption> DataOptions { private get; set; }

		public virtual string Name { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "CreateMixChannel";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
			var proto = new com.cyrodor.galaxie.api.proto.CreateMixChannelRequest
            {
				session_token = Token
			};

			// A null or empty name leaves the field unset instead of sending an empty string.
			if (!string.IsNullOrEmpty(Name))
			{
				proto.name = Name;
			}
            
			if (ChannelsInMix != null)
			{
				proto.mixed_channel_ids.AddRange(ChannelsInMix);
			}

            if (DataOptions != null)
            {
                proto.data_option.AddRange(DataOptions.Select(value => ProtobufUtil.ToProtoDataOption(value)));
            }

			return proto;
		}
	}
}
