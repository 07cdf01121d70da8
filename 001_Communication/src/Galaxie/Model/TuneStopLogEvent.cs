/*
 * Records when a tuned channel stopped playing. AddToProto appends one tune event to the request's
 * tune stop list, and each call adds another event.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The moment a tuned channel stopped playing.
    /// </summary>
    public class TuneStopLogEvent : IPlayLogEvent
    {
        public DateTime ClientTime { get; set; }
        public string PlaySessionId { get; set; }
        public string TunedToken { get; set; }

        public void AddToProto(LogPlayEventsRequest proto)
        {
            // The event type is the same as for a tune start; only the list it is added to marks
            // it as a stop.
            var tuneEvent = new GTuneEvent
            {
                tuned_token = TunedToken,
                client_time = ProtobufUtil.ToProtoTime(ClientTime)
            };
            if (!string.IsNullOrEmpty(PlaySessionId))
            {
                tuneEvent.play_session_id = PlaySessionId;
            }
            proto.tune_stop_event.Add(tuneEvent);
        }
    }
}
