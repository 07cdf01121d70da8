/*
 * A login parameter variant whose FillProto copies the stored email, username and password into a
 * newly created user-pass-create block on the given login request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnUserPassCreateParameter : LogOnParameter
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.user_pass_create_parameters = new GUserPassCreateLoginParameters()
            {
                email = Email,
                username = Username,
                password = Password
            };
        }
    }
}
