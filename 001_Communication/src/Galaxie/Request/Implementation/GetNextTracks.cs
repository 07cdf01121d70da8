/*
 * Builds the request for the tracks around the current position of a tuned channel. It sends the
 * session and tune tokens, the action, how many items to return after and before the position, the
 * client time and optional data options.
 */
using System;
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the next tracks of a tuned channel, after the track at Position.
    /// </summary>
    internal class GetNextTracks : BaseRequest, ITuneSessionRequest
    {
        public virtual NextTrackAction Action { private get; set; }
        /// <summary>
        /// Counts are copied as given, with no range check; for example, NextItemNbr 3 and
        /// PreviousItemNbr 1 send num_next_items 3 and num_previous_items 1.
        /// </summary>
        public virtual int NextItemNbr { private get; set; }
        public virtual int PreviousItemNbr { private get; set; }
        public virtual DateTime Time { private get; set; }
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }
        public virtual string Position { private get; set; }
        /// <summary>
        /// Sent as tuned_token and set separately from the base class's session Token; both go into
        /// the message.
        /// </summary>
        public virtual string TuneToken { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetNextSongs";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetNextSongsRequest
            {
                session_token = Token,
                tuned_token = TuneToken,
                action = ProtobufUtil.ToProtoNextSongAction(Action),
                num_next_items = NextItemNbr,
                num_previous_items = PreviousItemNbr,
                client_time = ProtobufUtil.ToProtoTime(Time),
                song_position = Position
            };
            // Null DataOptions adds no data_option entries.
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
