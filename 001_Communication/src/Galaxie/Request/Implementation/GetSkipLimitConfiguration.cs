/*
 * Builds the request for the skip limit settings; the message holds only the session token, so
 * every call asks the same thing for the current session.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks how many skips are allowed.
    /// </summary>
    internal class GetSkipLimitConfiguration : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetSkipLimitConfiguration";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetSkipLimitConfigurationRequest
            {
                session_token = Token
            };
            return proto;
        }
    }
}
