/*
 * A login parameter variant for business accounts. FillProto writes the stored username and
 * password into a newly created business username-password block on the given login request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnBusinessUsernamePasswordParameter : LogOnParameter
    {
        public string Password { get; set; }
        public string Username { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.business_username_password_login_parameters = new GBusinessUsernamePasswordLoginParameters()
            {
                username = Username,
                password = Password
            };
        }
    }
}
