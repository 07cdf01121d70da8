/*
 * Does the same mapping as GetTermsAndConditions: the response content is wrapped unchanged in the
 * Data field of a Content model.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class GetTermsAndConditionsWithoutSession : ProtoParser<GetTermsAndConditionsResponse>
    {
        protected override DataModel Parse(GetTermsAndConditionsResponse response)
        {
            return new Content() { Data = response.content };
        }
    }
}
