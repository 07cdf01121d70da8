/*
 * Parses a profile update response by mapping its profile through the Profile model parser and
 * returning the resulting model.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class UpdateProfile : ProtoParser<UpdateProfileResponse>
    {
        protected override DataModel Parse(UpdateProfileResponse response)
        {
            return new Model.Parser.Profile().Parse(response.profile);
        }
    }
}
