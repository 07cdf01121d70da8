/*
 * Builds the protobuf request that sets the like status of one item, turning the client's
 * LikeStatus and LikeableType into proto values through ProtobufUtil and sending the session token
 * from the base request.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Likes, bans or clears an item, in the context of a channel when ChannelId is not empty.
    /// </summary>
    internal class SetLikeStatus : BaseRequest
    {
        /// <summary>
        /// Callers can only set these; GetData is the only reader.
        /// </summary>
        public virtual string Id { private get; set; }
        public virtual LikeStatus LikeStatus { private get; set; }
        public virtual LikeableType LikeableType { private get; set; }
        public virtual string ChannelId { private get; set; }
        public virtual bool IsPlaying { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "SetLikeStatus";

        public override SequentialType SequentialType => Request.SequentialType.Setlike;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.SetLikeStatusRequest
            {
                session_token = Token,
                id = Id,
                like_status = ProtobufUtil.ToProtoLikeStatus(LikeStatus),
                likeable_type = ProtobufUtil.ToProtoLikeableType(LikeableType),
                is_playing = IsPlaying
            };
            // A null or empty ChannelId leaves channel_id unset, so the status is sent without a
            // channel.
            if (!string.IsNullOrEmpty(ChannelId))
            {
                proto.channel_id = ChannelId;
            }
            return proto;
        }
    }
}
