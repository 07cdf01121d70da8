/*
 * Asks for the operators that match the client, using the language plus an optional client IP and
 * mobile network name. IsSessionDependant is false and GetData sends no session token. Data
 * options are added only when DataOptions is set, each converted through ProtobufUtil.
 */
using System.Collections.Generic;
using System.Linq;

namespace Communication.Galaxie.Request.Implementation
{
	internal class GetAutoDetectedOperators : BaseRequest
	{
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override bool IsSessionDependant => false;

        public override string Path => "GetAutoDetectedOperators";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public string ClientIPAdress { get; set; }
		public string Language { private get; set; }
		public string MobileNetworkName { get; set; }

		public override ProtoBuf.IExtensible GetData()
		{
            var proto = new com.cyrodor.galaxie.api.proto.GetAutoDetectedOperatorsRequest
            {
                language_code = Language
            };
            // Each optional hint is copied only when it is non-empty, so a missing IP or network
            // name leaves its field unset. Language is copied as given.
            if (!string.IsNullOrEmpty(ClientIPAdress))
            {
                proto.client_ip = ClientIPAdress;
            }
			if (!string.IsNullOrEmpty(MobileNetworkName))
			{
				proto.mobile_network_name = MobileNetworkName;
			}
			if (DataOptions != null)
			{
				proto.data_option.AddRange(DataOptions.Select(value => ProtobufUtil.ToProtoDataOption(value)));
			}
			return proto;
		}
	}
}
