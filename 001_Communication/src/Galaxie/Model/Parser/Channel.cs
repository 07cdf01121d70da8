/*
 * Builds a channel model from a channel proto. Scalar fields are copied in one initializer, then
 * lists and optional sub-messages are filled by their own parsers. Optional booleans go through
 * ToBooleanValue, so a flag the server did not send stays Unsetted instead of false. Sub-models
 * are assigned only when the proto carries them, so the model keeps its default otherwise.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns a channel proto into a channel model. Optional flags the server did not send stay
    /// Unsetted, so the app keeps what it knew.
    /// </summary>
    internal class Channel
    {
        public virtual Model.Channel Parse(GChannel proto)
        {
            // Exclusivity collapses to Exclusive or None. The like status is converted only when
            // the server sent it and is Unsetted otherwise.
            var model = new Model.Channel
            {
                Id = proto.id,
                Name = proto.name,
                Number = proto.number,
                ChannelDescription = proto.description,
                CuratorNames = proto.curator_names,
                GenreId = proto.genre_id,
                ChannelType = ProtobufUtil.ToGalaxieChannelType(proto.type),
                ChannelQualifiers = proto.is_exclusive ? ChannelQualifiers.Exclusive : ChannelQualifiers.None,
                IsSmart = ToBooleanValue(proto.is_smartSpecified, proto.is_smart),
                LikeStatus = proto.like_statusSpecified ? proto.like_status.ToGalaxieLikeStatus() : LikeStatus.Unsetted,
                NameHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.name_highlight_coordinates),
                HasRelatedChannels = ToBooleanValue(proto.has_related_channelsSpecified, proto.has_related_channels)
            };
            foreach (var genre in proto.genre)
            {
                model.Genres.Add(genre);
            }
            if (proto.meta_channel_info != null)
            {
                model.MetaChannelInfo = new MetaChannelInfoParser().Parse(proto.meta_channel_info);
            }
            if (proto.resource != null)
            {
                model.Icons = new Resource().Parse(proto.resource);
            }
            if (proto.programmer != null)
            {
                model.Programmer = new Programmer().Parse(proto.programmer);
            }
            // One tag parser serves every vibe tag, and each tag is parsed with its children.
            var tagParser = new ChannelFilterTag();
            foreach (var tag in proto.vibe_tag)
            {
                model.ChannelFilterTags.Add(tagParser.Parse(tag));
            }
            // An empty analytics list leaves AnalyticsData untouched instead of assigning a parsed
            // empty value.
            if (proto.analytics_data.Count > 0)
            {
                model.AnalyticsData = new AnalyticsDataParser().Parse(proto.analytics_data);
            }
            return model;
        }

        /// <summary>
        /// Maps a protobuf optional flag to a three-state value. For example, specified false with
        /// value true gives Unsetted, and specified true with value false gives False.
        /// </summary>
        private static BooleanValue ToBooleanValue(bool specified, bool value)
        {
            if (!specified)
            {
                return BooleanValue.Unsetted;
            }
            return value ? BooleanValue.True : BooleanValue.False;
        }
    }
}
