/*
 * A refresh variant whose FillProto writes the stored access token into a newly created Facebook
 * block of a login refresh request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class RefreshFacebookParameter : RefreshParameter
    {
        public string AccessToken { get; set; }

        public override void FillProto(ref LoginRefreshRequest proto)
        {
            proto.facebook_parameters = new GFacebookRefreshParameters()
            {
                access_token = AccessToken
            };
        }
    }
}
