/*
 * Builds a DeleteProfileRequest that names one profile version, its version id nested inside its
 * profile id, and asks for profile info back. ProfileVersion must be set before GetData, because
 * VersionId and ProfileId are read without a null check.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
	internal class DeleteProfile : BaseRequest
	{
		public virtual ProfileVersion ProfileVersion { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "DeleteProfile";

		public override SequentialType SequentialType => Request.SequentialType.Profile;

		public override ProtoBuf.IExtensible GetData()
		{
			return new DeleteProfileRequest
			{
				session_token = Token,
				profile_version_id = new GProfileVersionId
				{
					id = ProfileVersion.VersionId,
					profile_id = new GProfileId
					{
						id = ProfileVersion.ProfileId
					}
				},
				data_option =
				{
					GDataOption.Enum.PROFILE_INFO
				}
			};
		}
	}
}
