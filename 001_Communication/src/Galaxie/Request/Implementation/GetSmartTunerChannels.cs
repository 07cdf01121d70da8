/*
 * Builds the request for smart tuner channels from a seed channel, sent under the path
 * SmartTunerChannels. The session token and the seed id go in unchanged, followed by any data
 * options.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the channels the smart tuner offers from a seed channel.
    /// </summary>
    internal class GetSmartTunerChannels : BaseRequest
    {
        /// <summary>
        /// Copied as given into seed_channel_id, with no check.
        /// </summary>
        public virtual string SeedChanelId { private get; set; }
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "SmartTunerChannels";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.SmartTunerChannelsRequest
            {
                session_token = Token,
                seed_channel_id = SeedChanelId
            };
            // Null DataOptions sends no data_option entries; otherwise each option is converted
            // and added in the caller's order.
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
