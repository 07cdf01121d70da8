/*
 * Builds the reset request from the session token and the profile version converted by
 * ProtobufUtil, and asks for PROFILE_INFO in the answer. SequentialType is Profile, shared with
 * SelectPermanentProfile. Unlike that request, this one passes ProfileVersion to the converter
 * without a null check.
 */
using Communication.Galaxie.Model;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Resets a profile to its first state; the answer is the new session.
    /// </summary>
    internal class ResetProfile : BaseRequest
    {
        public virtual ProfileVersion ProfileVersion { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "ResetProfile";

        public override SequentialType SequentialType => Request.SequentialType.Profile;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.ResetProfileRequest
            {
                session_token = Token,
                profile_version_id = ProtobufUtil.ToProtoProfileVersion(ProfileVersion)
            };
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            return proto;
        }
    }
}
