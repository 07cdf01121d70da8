using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
    /// <summary>
    /// Maps the profile in the response to a Profile model.
    /// </summary>
    internal class UpdateProfile : ProtoParser<UpdateProfileResponse>
    {
        protected override DataModel Parse(UpdateProfileResponse response)
        {
            return new Model.Parser.Profile().Parse(response.profile);
        }
    }
}
