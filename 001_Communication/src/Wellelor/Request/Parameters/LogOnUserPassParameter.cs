/*
 * A login parameter variant whose FillProto copies the stored username and password into a new
 * user-pass block on the login request. Unlike the create variant, it sends no email.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnUserPassParameter : LogOnParameter
    {
        public string Password { get; set; }
        public string Username { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.user_pass_parameters = new GUserPassLoginParameters()
            {
                username = Username,
                password = Password
            };
        }
    }
}
