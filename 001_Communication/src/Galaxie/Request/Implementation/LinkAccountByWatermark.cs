/*
 * Builds a LinkAccount request with watermark parameters: the detected watermark and the operator
 * it belongs to. The property Operator fills the proto field operator_id, the same field the
 * auto-detection and SSO links fill from OperatorId. The session token, profile options and
 * features are built as in the other link requests.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Links the account to a provider with a watermark heard by the device. The answer is the new
    /// session.
    /// </summary>
    internal class LinkAccountByWatermark : BaseRequest
    {
        public virtual string Operator { private get; set; }
        public virtual string Watermark { private get; set; }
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
            // Both values are copied as set; the watermark string is not parsed or checked here.
            proto.watermark_parameters = new GalaxieApi.GWatermarkLoginParameters { operator_id = Operator, watermark = Watermark };
            proto.data_option.Add(GalaxieApi.GDataOption.Enum.PROFILE_INFO);
            proto.features.AddRange(ProtobufUtil.ToProtoFeatures(SupportedFeatures));
            return proto;
        }
    }
}
