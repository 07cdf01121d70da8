/*
 * Builds the GetMixChannels request. GetData puts the Token from the base request and each
 * requested data option into a new proto. The request is neither exclusive nor sequential, and its
 * inputs can be set but not read from outside.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the mix channels of the profile.
    /// </summary>
    internal class GetChannelMixes : BaseRequest
    {
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetMixChannels";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetMixChannelsRequest
            {
                session_token = Token
            };
            // With no data options set, the request carries none.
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
