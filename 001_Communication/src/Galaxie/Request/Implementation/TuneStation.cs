/*
 * Builds the tune request for one channel from the session token, the counts of next and previous
 * items wanted, the client time, the audio quality and any extra data options, each converted
 * through ProtobufUtil.
 */
using System;
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Tunes a channel: asks for its first tracks and a tune token for the next ones.
    /// </summary>
    internal class TuneStation : BaseRequest
    {
        public virtual string ChannelId { private get; set; }
        /// <summary>
        /// Both counts are sent as given; nothing here checks their range.
        /// </summary>
        public virtual int NextItemNbr { private get; set; }
        public virtual int PreviousItemNbr { private get; set; }
        /// <summary>
        /// Sent through ToProtoTime, without a zone.
        /// </summary>
        public virtual DateTime Time { private get; set; }
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }
        public virtual AudioQuality AudioQuality { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "TuneStation";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.TuneStationRequest
            {
                session_token = Token,
                channel_id = ChannelId,
                num_next_items = NextItemNbr,
                num_previous_items = PreviousItemNbr,
                client_time = ProtobufUtil.ToProtoTime(Time),
                audio_quality = ProtobufUtil.ToProtoAudioQuality(AudioQuality)
            };
            // A null DataOptions sends no options. Each option goes through ToProtoDataOption,
            // which throws for an option with no proto counterpart, so one unmapped option stops
            // the whole request from being built.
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
