/*
 * Builds a play-event log request by letting each IPlayLogEvent add itself to the proto, so this
 * class needs no knowledge of the event kinds or of the proto fields they fill. Events are added
 * in enumeration order. PlayLogEvents must be set, since a null sequence throws in the foreach.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Sends play events; each event writes itself into the request.
    /// </summary>
    internal class LogPlayEvents : BaseRequest
    {
        public virtual IEnumerable<IPlayLogEvent> PlayLogEvents { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "LogPlayEvents";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LogPlayEventsRequest
            {
                session_token = Token
            };
            foreach (var playLogEvent in PlayLogEvents)
            {
                playLogEvent.AddToProto(proto);
            }
            return proto;
        }
    }
}
