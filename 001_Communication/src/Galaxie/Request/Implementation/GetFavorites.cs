/*
 * Builds a paged request for liked or banned items. The like status and paging option always go
 * in, a channel id only when one is set, and one entry for each likeable type the caller has added
 * to LikeableTypes before GetData is called.
 */
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for a page of the liked or banned items of the given types, for one channel when
    /// ChannelId is not empty.
    /// </summary>
    internal class GetFavorites : BaseRequest
    {
        public GetFavorites()
        {
            LikeableTypes = new List<LikeableType>();
        }

        public virtual string ChannelId { private get; set; }
        public virtual LikeStatus LikeStatus { private get; set; }
        /// <summary>
        /// Get-only and filled by the constructor, so callers add types to this list rather than
        /// replace it; an empty list sends no likeable_type entries.
        /// </summary>
        public virtual IList<LikeableType> LikeableTypes { get; }
        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetFavorites";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetFavoritesRequest
            {
                session_token = Token,
                like_status = ProtobufUtil.ToProtoLikeStatus(LikeStatus),
                param = ProtobufUtil.ToProtoParam(Option)
            };
            // A null or empty ChannelId leaves channel_id unset, so the request is not limited to
            // one channel.
            if (!string.IsNullOrEmpty(ChannelId))
            {
                proto.channel_id = ChannelId;
            }
            foreach (var likeableType in LikeableTypes)
            {
                proto.likeable_type.Add(ProtobufUtil.ToProtoLikeableType(likeableType));
            }
            return proto;
        }
    }
}
