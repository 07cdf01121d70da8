/*
 * Builds a recommendation model whose only parsed content is its channel. When the protobuf
 * message has no channel, Channel keeps the model's default value.
 */
using com.cyrodor.galaxie.api.proto;
using global::Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class Recommendation
    {
        public virtual global::Communication.Galaxie.Model.Recommendation Parse(GRecommendation proto)
        {
            Communication.Galaxie.Model.Recommendation model = new global::Communication.Galaxie.Model.Recommendation();

            if(proto.channel != null) {
                Channel parser = new Channel();
                var channel = parser.Parse(proto.channel);
                model.Channel = channel;
            }

            return model;
        }
    }
}
