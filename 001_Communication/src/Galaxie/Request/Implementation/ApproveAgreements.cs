/*
 * Builds the ApproveAgreements protobuf message from the session token, asks for the profile list
 * and for profile info only, and runs with the Session sequential type and no exclusivity.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
	internal class ApproveAgreements : BaseRequest
	{
		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "ApproveAgreements";

		public override SequentialType SequentialType => Request.SequentialType.Session;

		public override ProtoBuf.IExtensible GetData()
		{
			return new ApproveAgreementsRequest
			{
				get_profile_list = true,
				session_token = Token,
				data_option =
				{
					GDataOption.Enum.PROFILE_INFO
				}
			};
		}
	}
}
