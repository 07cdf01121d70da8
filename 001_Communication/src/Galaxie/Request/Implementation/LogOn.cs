/*
 * Builds the login request, which needs no session: it identifies the device, client and product
 * and asks for the profile list and PROFILE_INFO. Common fields are set first, the optional client
 * IP and network name only when non-empty, and then SupportedFeatures is appended.
 * LogOnParameter.FillProto runs last and receives the proto by ref, so it adds the fields for the
 * chosen way of logging on and can change or replace anything set before it.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Logs on; LogOnParameter fills in the way of logging on. The answer is the new session.
    /// </summary>
    internal class LogOn : BaseRequest
    {
        public virtual LogOnParameter LogOnParameter { private get; set; }
        public virtual PlatformType Platform { private get; set; }
        public virtual string Product { private get; set; }
        public virtual DateTime ClientTime { private get; set; }
        public virtual string ClientApp { private get; set; }
        public virtual string Language { private get; set; }
        public virtual string DeviceId { private get; set; }
        public virtual IEnumerable<string> SupportedFeatures { private get; set; }
        public virtual string MobileNetworkName { private get; set; }
        public virtual string ClientIP { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "Login";

        public override SequentialType SequentialType => Request.SequentialType.Session;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LoginRequest
            {
                language_code = Language,
                platform = ProtobufUtil.ToProtoPlatform(Platform),
                product = new GalaxieApi.GProduct { name = Product },
                device_id = DeviceId,
                client_time = ProtobufUtil.ToProtoTime(ClientTime),
                client_app = new GalaxieApi.GClientApp { name = ClientApp },
                get_profile_list = true
            };
            // Null and empty are treated alike: the field is left unset instead of being sent
            // empty.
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
            // LogOnParameter must be set; a null value throws here, after the rest of the proto
            // has been built.
            LogOnParameter.FillProto(ref proto);
            return proto;
        }
    }
}
