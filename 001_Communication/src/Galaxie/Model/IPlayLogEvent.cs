/*
 * Play log event carrying client time and session tokens, appending itself to a
 * LogPlayEventsRequest.
 */
using System;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model
{
    public interface IPlayLogEvent
    {
        DateTime ClientTime { get; set; }
        string PlaySessionId { get; set; }
        string TunedToken { get; set; }

        void AddToProto(LogPlayEventsRequest proto);
    }
}
