/*
 * Builds a navigation log request from a list that callers fill before sending. The constructor
 * creates the list and the property has no setter, so callers add items to it rather than
 * replacing it. GetData then converts each item with ToProtoLogItem, keeping list order.
 */
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Sends navigation events with the session token already known to the log query.
    /// </summary>
    internal class LogNavigationEvent : BaseRequest
    {
        public LogNavigationEvent()
        {
            LogItems = new List<LogItem>();
        }

        public virtual IList<LogItem> LogItems { get; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "LogNavigationEvent";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LogNavigationEventRequest
            {
                session_token = Token
            };
            // An empty list still produces a request, just with no log items.
            foreach (var logItem in LogItems)
            {
                proto.log_item.Add(ProtobufUtil.ToProtoLogItem(logItem));
            }
            return proto;
        }
    }
}
