/*
 * Builds the Facebook upgrade request from the guest's session token and the Facebook access
 * token. get_profile_list and the PROFILE_INFO option make the answer include profile details, and
 * SupportedFeatures is converted and appended to features. It is built the same way as the Apple
 * and user-name upgrades; only the path, proto type and credential differ.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Turns the guest account into a permanent one; the answer carries the new session.
    /// </summary>
    internal class GuestUpgradeToFacebookRequest : BaseRequest
    {
        public virtual string AccessToken { private get; set; }
        public virtual IEnumerable<string> SupportedFeatures { private get; set; }
        public virtual string MobileNetworkName { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GuestUpgradeToFacebook";

        public override SequentialType SequentialType => Request.SequentialType.Session;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GuestUpgradeToFacebookRequest
            {
                session_token = Token,
                access_token = AccessToken,
                get_profile_list = true
            };
            // Null and empty both skip the field, so it is simply absent from the request.
            if (!string.IsNullOrEmpty(MobileNetworkName))
            {
                proto.mobile_network_name = MobileNetworkName;
            }
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            proto.features.AddRange(ProtobufUtil.ToProtoFeatures(SupportedFeatures));
            return proto;
        }
    }
}
