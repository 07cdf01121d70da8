/*
 * Builds the request for the communication preference center address, carrying the session token
 * and, when one is given, the address to return to.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the address of the communication preference center, coming back to BackUrl.
    /// </summary>
    internal class GetCommunicationPreferenceCenterUrl : BaseRequest
    {
        public virtual string BackUrl { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetCommunicationPreferenceCenterUrl";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetCommunicationPreferenceCenterUrlRequest
            {
                session_token = Token
            };
            // A null or empty BackUrl leaves back_url unset instead of sending an empty string, so
            // the message then carries only the token.
            if (!string.IsNullOrEmpty(BackUrl))
            {
                proto.back_url = BackUrl;
            }
            return proto;
        }
    }
}
