/*
 * Builds the message asking for the channels that make up one mix, sent under the path
 * GetChannelsForMixChannelId with the base class's session token.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the channels a mix is made of.
    /// </summary>
    internal class GetChannelsForChannelMixId : BaseRequest
    {
        /// <summary>
        /// Only readable inside the class; GetData copies it unchanged into mix_channel_id, with no
        /// check that it is set.
        /// </summary>
        public virtual string ChannelMixId { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetChannelsForMixChannelId";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetChannelsForMixChannelIdRequest
            {
                session_token = Token,
                mix_channel_id = ChannelMixId
            };
            return proto;
        }
    }
}
