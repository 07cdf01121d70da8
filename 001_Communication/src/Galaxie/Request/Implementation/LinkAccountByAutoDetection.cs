/*
 * Builds a LinkAccount request whose login parameters are the pre-authorized kind, carrying only
 * the operator id. The five LinkAccount builders share the path, the proto type, the profile
 * options and the feature list. Each sets exactly one parameter message, and that message is what
 * distinguishes the way of linking.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Links the account to the provider the server detected for the device. The answer is the new
    /// session.
    /// </summary>
    internal class LinkAccountByAutoDetection : BaseRequest
    {
        public virtual string OperatorId { private get; set; }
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
            // The session token stays at the top level, and the operator id goes inside the
            // parameter message; OperatorId is sent as set, even if null.
            proto.pre_authorized_login_parameters = new GalaxieApi.GPreAuthorizedLoginParameters { operator_id = OperatorId };
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            proto.features.AddRange(ProtobufUtil.ToProtoFeatures(SupportedFeatures));
            return proto;
        }
    }
}
