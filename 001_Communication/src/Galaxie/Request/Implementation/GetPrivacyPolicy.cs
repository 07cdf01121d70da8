/*
 * Builds the privacy policy request for the current session. Unlike the session-free variant, no
 * product, language or platform is sent; only the session token goes into the message, and each
 * GetData call creates a new message.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the privacy policy of the session's product.
    /// </summary>
    internal class GetPrivacyPolicy : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetPrivacyPolicy";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetPrivacyPolicyRequest
            {
                session_token = Token
            };
            return proto;
        }
    }
}
