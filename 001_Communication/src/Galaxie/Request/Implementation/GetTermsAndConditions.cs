/*
 * Builds a request body that holds nothing but the session token. Unlike the session-less variant,
 * it sends no language, platform or product, so nothing besides the token identifies what the
 * terms are for.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the terms and conditions of the session's product.
    /// </summary>
    internal class GetTermsAndConditions : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetTermsAndConditions";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetTermsAndConditionsRequest
            {
                session_token = Token
            };
            return proto;
        }
    }
}
