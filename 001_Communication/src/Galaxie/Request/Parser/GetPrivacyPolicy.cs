/*
 * Wraps the privacy policy text from the response's content field in a Content model. The text is
 * passed on as received, without parsing.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class GetPrivacyPolicy : ProtoParser<GalaxieApi.GetPrivacyPolicyResponse>
    {
        protected override Model.DataModel Parse(GalaxieApi.GetPrivacyPolicyResponse response)
        {
            return new Content
            {
                Data = response.content,
            };
        }
    }
}
