/*
 * Builds the request for a page of channels matching tags, sent under the path GetChannelsByTags.
 * The filter type and paging option are converted, the suggestion flag is copied, then every tag
 * id in TagIds is appended.
 */
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for a page of the channels that match the selected tags.
    /// </summary>
    internal class GetFilteredChannels : BaseRequest
    {
        public GetFilteredChannels()
        {
            TagIds = new List<string>();
        }

        public List<string> TagIds { get; }
        public ChannelFilterType FilterType { get; set; }
        public virtual PaginatedListOption Option { private get; set; }
        public bool AddSuggestionChannels { get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetChannelsByTags";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetChannelsByTagsRequest
            {
                session_token = Token,
                type = ProtobufUtil.ToProtoChannelFilterType(FilterType),
                param = ProtobufUtil.ToProtoParam(Option),
                add_suggestion_channels = AddSuggestionChannels
            };
            // AddRange keeps the caller's order and any duplicates; for example, tags a, b, a
            // become three tag_id entries, and an empty list sends none.
            proto.tag_id.AddRange(TagIds);
            return proto;
        }
    }
}
