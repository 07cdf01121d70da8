using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
    /// <summary>
    /// Same mapping as GetTermsAndConditions, kept as its own parser for the request made without a
    /// session.
    /// </summary>
    internal class GetTermsAndConditionsWithoutSession : ProtoParser<GetTermsAndConditionsResponse>
    {
        protected override DataModel Parse(GetTermsAndConditionsResponse response)
        {
            return new Content() { Data = response.content };
        }
    }
}
