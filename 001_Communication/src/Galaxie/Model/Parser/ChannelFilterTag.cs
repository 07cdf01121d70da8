using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns a vibe tag proto into a channel filter tag, with its children.
    /// </summary>
    internal class ChannelFilterTag
    {
        public virtual Model.ChannelFilterTag Parse(GVibeTag proto)
        {
            var model = new Model.ChannelFilterTag
            {
                Id = proto.id,
                Name = proto.name,
                ParentId = proto.parent_id,
                NameHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.name_highlight_coordinates)
            };
            foreach (var child in proto.children)
            {
                model.Children.Add(Parse(child));
            }
            return model;
        }
    }
}
