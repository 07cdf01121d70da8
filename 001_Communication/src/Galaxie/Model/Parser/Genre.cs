/*
 * Converts a protobuf genre into its model. It copies the id, name and vibe code, parses the
 * optional resource into Icons, and parses each channel into Channels in order.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class Genre
    {
        public virtual Communication.Galaxie.Model.Genre Parse(GGenre proto)
        {
            Communication.Galaxie.Model.Genre model = new Communication.Galaxie.Model.Genre();
            model.Id = proto.id;
            model.Name = proto.name;
            model.VibeCode = proto.vibe_code;
            // Without a resource, Icons keeps the value the model was created with and no Resource
            // parser is used.
            if (proto.resource != null)
            {
                Resource parser = new Resource();
                model.Icons = parser.Parse(proto.resource);
            }
            Channel chanParser = new Channel();
            foreach (GChannel chan in proto.channel)
            {
                model.Channels.Add(chanParser.Parse(chan));
            }
            return model;
        }
    }
}
