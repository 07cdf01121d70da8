/*
 * Builds a ChannelMix from its protobuf form. The mix channel itself goes into Mix. Every entry of
 * mixed_channels is parsed by the same Channel parser and appended to MixedChannels in the order
 * received.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;

namespace Communication.Galaxie.Model.Parser {
    internal class ChannelMixInfo
    {
        public virtual ChannelMix Parse(com.cyrodor.galaxie.api.proto.GMixChannelInfo proto)
        {
            ChannelMix model = new ChannelMix();
            Channel parser = new Channel();
            model.Mix = parser.Parse(proto.mix_channel);
            if (proto.mixed_channels.Count > 0)
            {
                foreach (com.cyrodor.galaxie.api.proto.GChannel chan in proto.mixed_channels)
                {
                    model.MixedChannels.Add(parser.Parse(chan));
                }
            }
            return model;
        }
    }
}
