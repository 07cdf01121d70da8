/*
 * Builds a channel filter category from a vibe category proto by copying its scalars, then filling
 * its image map and tag list with the image and tag parsers.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns a vibe category proto into a channel filter category with its images and tags.
    /// </summary>
    internal class ChannelFilterCategory
    {
        public virtual Model.ChannelFilterCategory Parse(GVibeCategory proto)
        {
            var model = new Model.ChannelFilterCategory
            {
                Id = proto.id,
                Name = proto.name,
                Description = proto.description,
                TagCode = ProtobufUtil.ToGalaxieTagCode(proto.tag_code)
            };
            var imageParser = new Image();
            foreach (var image in proto.image)
            {
                var parsed = imageParser.Parse(image);
                // Images are keyed by id, so two images with the same id leave only the later one
                // in the map.
                model.Images[parsed.Id] = parsed;
            }
            var tagParser = new ChannelFilterTag();
            foreach (var tag in proto.vibe_tag)
            {
                model.ChannelFilterTags.Add(tagParser.Parse(tag));
            }
            return model;
        }
    }
}
