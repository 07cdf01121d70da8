/*
 * Builds the OAuth logout request from the current session token and the operator id whose OAuth
 * session ends. OperatorId is the only input besides Token, and it is sent as set, with no null or
 * empty check.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Ends the OAuth session the user has with a provider.
    /// </summary>
    internal class LogoutOAuth : BaseRequest
    {
        public virtual string OperatorId { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "LogoutOAuth";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LogoutOAuthRequest
            {
                session_token = Token,
                operator_id = OperatorId
            };
            return proto;
        }
    }
}
