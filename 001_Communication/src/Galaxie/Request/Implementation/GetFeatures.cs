/*
 * Builds the request for the session's features; the message holds only the session token, and no
 * other settings are exposed, so nothing varies between calls but the token.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the features the session has.
    /// </summary>
    internal class GetFeatures : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetFeatures";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetFeaturesRequest
            {
                session_token = Token
            };
            return proto;
        }
    }
}
