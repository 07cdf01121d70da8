/*
 * Builds a LinkAccount request that carries a pairing code in GPairingCodeLoginParameters. It
 * shares the path, proto type, profile options and feature list with the other link requests and
 * differs only in this parameter message. SequentialType is Session, so it is grouped with the
 * other requests whose answer is a new session.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Links the account to a provider with a pairing code. The answer is the new session.
    /// </summary>
    internal class LinkAccountByPairingCode : BaseRequest
    {
        public virtual string PairingCode { private get; set; }
        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "LinkAccount";

        public override SequentialType SequentialType => Request.SequentialType.Session;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LinkAccountRequest
            {
                session_token = Token,
                get_profile_list = true
            };
            // PairingCode is copied as given, with no trimming or format check here.
            proto.pairing_code_login_parameters = new GalaxieApi.GPairingCodeLoginParameters { pairing_code = PairingCode };
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            proto.features.AddRange(ProtobufUtil.ToProtoFeatures(SupportedFeatures));
            return proto;
        }
    }
}
