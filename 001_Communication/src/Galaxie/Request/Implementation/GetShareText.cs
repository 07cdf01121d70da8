/*
 * Builds the request for the share text and link of one channel, sending the session token and the
 * channel id unchanged.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the text and link to share a channel.
    /// </summary>
    internal class GetShareText : BaseRequest
    {
        /// <summary>
        /// Write-only from outside and not checked, so an unset id goes into the message as null.
        /// </summary>
        public virtual string ChannelId { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetShareText";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetShareTextRequest
            {
                session_token = Token,
                channel_id = ChannelId
            };
            return proto;
        }
    }
}
