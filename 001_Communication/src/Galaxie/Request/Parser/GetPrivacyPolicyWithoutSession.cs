/*
 * Reads the same GetPrivacyPolicyResponse type as GetPrivacyPolicy and likewise puts its content
 * field, unchanged, into a new Content model.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class GetPrivacyPolicyWithoutSession : ProtoParser<GalaxieApi.GetPrivacyPolicyResponse>
    {
        protected override DataModel Parse(GalaxieApi.GetPrivacyPolicyResponse response)
        {
            return new Content
            {
                Data = response.content,
            };
        }
    }
}
