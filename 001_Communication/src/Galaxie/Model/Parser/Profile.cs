/*
 * Converts a protobuf user profile. The version id is parsed through ProfileVersion and the name
 * is copied. Each login source is mapped through ProtobufUtil, each user setting is added under
 * its key with key_value as the value, and the favorites summary is parsed when present.
 */
using System;
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser {
    internal class Profile
    {
        public virtual UserProfile Parse(GProfile proto)
        {
            FavoritesSummary favoritesSummaryParser = new FavoritesSummary();
            ProfileVersion profileVersionParser = new ProfileVersion();
            UserProfile profile = new UserProfile(){
                ProfileVersion = profileVersionParser.Parse(proto.profile_version_id),
                Name = proto.profile_name
            };
            foreach (GLoginType.Enum logOnType in proto.login_source)
            {
                profile.LogOnSources.Add(ProtobufUtil.ToGalaxieLogOnType(logOnType));
            }
            foreach (GKeyValue setting in proto.user_setting)
            {
                profile.UserSettings.Add(setting.key, setting.key_value);
            }

            // Without a summary, FavoritesSummary keeps the value the model was created with.
            if (proto.favorites_summary != null)
                profile.FavoritesSummary = favoritesSummaryParser.Parse(proto.favorites_summary);

            return profile;
        }
    }
}
