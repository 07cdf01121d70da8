/*
 * A login parameter variant whose FillProto puts the stored authorization code into a newly
 * created Apple block on the given login request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnAppleParameter : LogOnParameter
    {
        public string AuthorizationCode { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.apple_parameters = new GAppleLoginParameters()
            {
                authorization_code = this.AuthorizationCode
            };
        }
    }
}
