/*
 * Builds the refresh request from OldToken, the token of the session being refreshed, rather than
 * from the Token other requests use. Exclusivity RefreshSession and SequentialType Session set it
 * apart from ordinary calls, and PriorityLoginRefresh reuses this body with a different sequence.
 * Like LogOn, it asks for the profile list and PROFILE_INFO, sets the client IP and network name
 * only when non-empty, and appends supported features.
 */
using System;
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Refreshes the session of OldToken; only one refresh is pending at a time. The answer is the
    /// new session.
    /// </summary>
    internal class LoginRefresh : BaseRequest
    {
        public virtual string OldToken { private get; set; }
        public virtual string Language { private get; set; }
        public virtual bool NewSession { private get; set; }
        public virtual DateTime ClientTime { private get; set; }
        public virtual IEnumerable<string> SupportedFeatures { private get; set; }
        public virtual string MobileNetworkName { private get; set; }
        public virtual string ClientIP { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.RefreshSession;

        public override bool IsSessionDependant => false;

        public override string Path => "LoginRefresh";

        public override SequentialType SequentialType => Request.SequentialType.Session;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LoginRefreshRequest
            {
                session_token = OldToken,
                language_code = Language,
                client_time = ProtobufUtil.ToProtoTime(ClientTime),
                is_new_user_session = NewSession,
                get_profile_list = true
            };
            // Null and empty values are both skipped, leaving the optional field unset.
            if (!string.IsNullOrEmpty(ClientIP))
            {
                proto.client_ip = ClientIP;
            }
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
