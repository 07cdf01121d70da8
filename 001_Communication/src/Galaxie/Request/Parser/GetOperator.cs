/*
 * Reads the single operator from an operator response into a model through a new Provider parser.
 * Nothing else in the response is used.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class GetOperator : ProtoParser<GalaxieApi.GetOperatorResponse>
    {
        protected override DataModel Parse(GalaxieApi.GetOperatorResponse response)
        {
            return (new Model.Parser.Provider()).Parse(response.@operator);
        }
    }
}
