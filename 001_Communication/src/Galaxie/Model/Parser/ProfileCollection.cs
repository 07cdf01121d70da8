/*
 * Builds the profile collection. The current profile version is parsed when present and the
 * maximum allowed profile count is copied. Each protobuf profile is then converted by one shared
 * Profile parser and appended in order.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class ProfileCollection
    {
        public virtual Communication.Galaxie.Model.ProfileCollection Parse(GProfileList proto)
        {
            Profile profileParser = new Profile();
            ProfileVersion profileVersionParser = new ProfileVersion();
            Communication.Galaxie.Model.ProfileCollection profileCollection = new Communication.Galaxie.Model.ProfileCollection()
            {
                CurrentProfileVersion = proto.current_user_profile_version_id != null ? profileVersionParser.Parse(proto.current_user_profile_version_id) : null,
                MaxAllowedNbr = proto.num_max_profile_allowed
            };
            foreach (GProfile profile in proto.profile)
            {
                profileCollection.Profiles.Add(profileParser.Parse(profile));
            }
            return profileCollection;
        }
    }
}
