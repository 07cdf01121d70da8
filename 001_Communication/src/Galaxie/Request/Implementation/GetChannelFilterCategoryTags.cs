/*
 * Fetches category tags for the channel filter from the tags already selected, FilterType and
 * optional data options. GetData copies each tag id in order, converts the data options, maps
 * FilterType last, and always sends prune_empty_categories as false.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Request.Implementation
{
    internal class GetChannelFilterCategoryTags : BaseRequest
    {
		public GetChannelFilterCategoryTags()
		{
			TagIds = new List<string>();
		}

		public virtual IEnumerable<DataOption> DataOptions { private get; set; }


		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "GetCategoryTags";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		/// <summary>
		/// Get-only and created in the constructor, so callers fill it with Add instead of
		/// replacing it.
		/// </summary>
		public List<string> TagIds { get; }

		public ChannelFilterType FilterType { get; set; }

		public override ProtoBuf.IExtensible GetData()
		{
            var proto = new com.cyrodor.galaxie.api.proto.GetCategoryTagsRequest
            {
				session_token = Token,
				prune_empty_categories = false
			};
			foreach (string id in TagIds)
            {
				proto.current_selected_tag_id.Add(id);

			}
			if (DataOptions != null)
			{
				foreach (DataOption option in DataOptions)
				{
					proto.data_option.Add(ProtobufUtil.ToProtoDataOption(option));
				}
			}
			proto.type = ProtobufUtil.ToProtoChannelFilterType(FilterType);
			return proto;
		}
	}
}
