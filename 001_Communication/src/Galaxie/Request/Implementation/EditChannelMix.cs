/*
 * Builds an EditMixChannelRequest for an existing mix. It sends the session token and only the
 * fields supplied: the name and mix id when non-empty, the channel ids when the list is set, and
 * data options converted through ProtobufUtil. Apart from the mix id, it matches CreateChannelMix.
 */
using System.Collections.Generic;
using System.Linq;

namespace Communication.Galaxie.Request.Implementation
{
	internal class EditChannelMix : BaseRequest
	{
		public virtual string ChannelMixId { private get; set; }

		public virtual IList<string> ChannelsInMix { private get; set; }

		public virtual IEnumerable<DataOption> DataOptions { private get; set; }

		public virtual string Name { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "EditMixChannel";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
            var proto = new com.cyrodor.galaxie.api.proto.EditMixChannelRequest
            {
				session_token = Token
			};
			if (!string.IsNullOrEmpty(Name))
			{
				proto.name = Name;
			}
			if (ChannelsInMix != null)
			{
				proto.mixed_channel_ids.AddRange(ChannelsInMix);
			}
			// A null or empty id leaves mix_channel_id unset instead of sending an empty string.
			if (!string.IsNullOrEmpty(ChannelMixId))
			{
				proto.mix_channel_id = ChannelMixId;
			}
            if (DataOptions != null)
            {
                proto.data_option.AddRange(DataOptions.Select(value => ProtobufUtil.ToProtoDataOption(value)));
            }
			return proto;
		}
	}
}
