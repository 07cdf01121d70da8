/*
 * Builds the request for the account's profile list, sending the session token and a fixed data
 * option.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the profiles of the account, with their details.
    /// </summary>
    internal class GetProfileList : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetProfileList";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetProfileListRequest
            {
                session_token = Token
            };
            // Always adds PROFILE_INFO; callers cannot change the data options, so every request
            // asks for the profile details.
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            return proto;
        }
    }
}
