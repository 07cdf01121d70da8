/*
 * Builds the profile update request: the profile's id and version always, the new name and the
 * user settings only when given, and the PROFILE_INFO data option on every call.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Renames a profile or changes its settings; an empty name or null settings leave them as they
    /// are.
    /// </summary>
    internal class UpdateProfile : BaseRequest
    {
        public virtual ProfileVersion ProfileVersion { private get; set; }
        public virtual string Name { private get; set; }
        public virtual IDictionary<string, string> UserSettings { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "UpdateProfile";

        public override SequentialType SequentialType => Request.SequentialType.Profile;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.UpdateProfileRequest
            {
                session_token = Token,
                profile_version_id = ProtobufUtil.ToProtoProfileVersion(ProfileVersion)
            };
            // An empty string counts as no change, so this request cannot clear a name.
            if (!string.IsNullOrEmpty(Name))
            {
                proto.name = Name;
            }
            if (UserSettings != null)
            {
                // Each pair becomes one GKeyValue, in the dictionary's enumeration order; an empty
                // dictionary sends nothing, the same as null.
                foreach (var setting in UserSettings)
                {
                    proto.user_setting.Add(new GalaxieApi.GKeyValue { key = setting.Key, key_value = setting.Value });
                }
            }
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            return proto;
        }
    }
}
