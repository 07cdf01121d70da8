/*
 * Builds the request for one provider by id. IsSessionDependant is false and the message carries
 * no session token, only the operator id, language code, platform and optional data options.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for one provider by id; no session is needed.
    /// </summary>
    internal class GetOperator : BaseRequest
    {
        public virtual string OperatorId { private get; set; }
        public virtual string Language { private get; set; }
        public virtual PlatformType Platform { private get; set; }
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "GetOperator";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetOperatorRequest
            {
                operator_id = OperatorId,
                language_code = Language,
                platform = ProtobufUtil.ToProtoPlatform(Platform)
            };
            // Data options are optional; null sends none, otherwise each option becomes one entry
            // in order.
            if (DataOptions != null)
            {
                foreach (var option in DataOptions)
                {
                    proto.data_option.Add(ProtobufUtil.ToProtoDataOption(option));
                }
            }
            return proto;
        }
    }
}
