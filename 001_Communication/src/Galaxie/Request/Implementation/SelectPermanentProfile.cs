/*
 * Builds the request that makes a profile permanent. It sends the session token and the converted
 * profile version and asks for PROFILE_INFO. A null ProfileVersion is allowed: it leaves
 * profile_version_id null instead of calling the converter.
 */
using Communication.Galaxie.Model;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Makes a profile the permanent one; the answer is the new session.
    /// </summary>
    internal class SelectPermanentProfile : BaseRequest
    {
        public virtual ProfileVersion ProfileVersion { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "SelectPermanentProfile";

        /// <summary>
        /// Profile is the same sequence ResetProfile uses.
        /// </summary>
        public override SequentialType SequentialType => Request.SequentialType.Profile;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.SelectPermanentProfileRequest
            {
                session_token = Token,
                profile_version_id = ProfileVersion == null ? null : ProtobufUtil.ToProtoProfileVersion(ProfileVersion)
            };
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            return proto;
        }
    }
}
