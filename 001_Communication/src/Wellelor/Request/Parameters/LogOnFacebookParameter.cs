/*
 * A login parameter variant whose FillProto puts the stored access token into a newly created
 * Facebook block on the given login request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnFacebookParameter : LogOnParameter
    {
        public string AccessToken { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.facebook_parameters = new GFacebookLoginParameters()
            {
                access_token = AccessToken
            };
        }
    }
}
