/*
 * Builds a CreateProfileRequest that carries only the session token and a request for profile
 * info, and it uses the Profile sequential type, as DeleteProfile does.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
	internal class CreateProfile : BaseRequest
	{
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "CreateProfile";

		public override SequentialType SequentialType => Request.SequentialType.Profile;

		public override ProtoBuf.IExtensible GetData()
		{
			return new CreateProfileRequest
			{
				session_token = Token,
				data_option =
				{
					GDataOption.Enum.PROFILE_INFO
				}
			};
		}
	}
}
