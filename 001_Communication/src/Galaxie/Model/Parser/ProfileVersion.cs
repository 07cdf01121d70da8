/*
 * Builds a profile version from the protobuf version id, taking VersionId from its id and
 * ProfileId from the nested profile_id message.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class ProfileVersion
    {
        public virtual Communication.Galaxie.Model.ProfileVersion Parse(GProfileVersionId proto)
        {
            return new Communication.Galaxie.Model.ProfileVersion()
            {
                VersionId = proto.id,
                ProfileId = proto.profile_id.id
            };
        }
    }
}
