/*
 * Maps a terms-and-conditions response to a Content model, whose Data is the response content
 * passed through unchanged.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class GetTermsAndConditions : ProtoParser<GetTermsAndConditionsResponse>
    {
        protected override DataModel Parse(GetTermsAndConditionsResponse response)
        {
            return new Content() { Data = response.content };
        }
    }
}
