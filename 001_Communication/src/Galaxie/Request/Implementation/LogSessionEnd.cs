/*
 * Builds the session-end report from the token, the duration and two optional times. Duration is
 * sent in whole seconds. Each nullable time is converted only when it has a value, so an unset
 * time is left out of the proto entirely. It is not session dependant, yet it still sends Token.
 */
using System;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Tells the server a session ended and how long it lasted. CurrentTime and EventTime are sent
    /// only when set, for a late report.
    /// </summary>
    internal class LogSessionEnd : BaseRequest
    {
        public virtual TimeSpan Duration { private get; set; }
        public virtual DateTime? CurrentTime { private get; set; }
        public virtual DateTime? EventTime { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "LogSessionEnd";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LogSessionEndRequest
            {
                session_token = Token,
                duration_sec = (int)Duration.TotalSeconds
            };
            if (CurrentTime.HasValue)
            {
                proto.current_time = ProtobufUtil.ToProtoTime(CurrentTime.Value);
            }
            if (EventTime.HasValue)
            {
                proto.event_time = ProtobufUtil.ToProtoTime(EventTime.Value);
            }
            return proto;
        }
    }
}
