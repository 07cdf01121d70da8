/*
 * Deserializes a forgot-password response, which the base class also logs, and returns one shared
 * empty DataModel on every call. A caller changing that instance would affect every later result.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class ResetPassword : ProtoParser<UserForgotPasswordResponse>
    {
        protected override DataModel Parse(UserForgotPasswordResponse response)
        {
            return EMPTY_MODEL;
        }

        private static readonly DataModel EMPTY_MODEL = new DataModel();
    }
}
