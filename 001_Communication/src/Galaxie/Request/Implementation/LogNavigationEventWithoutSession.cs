/*
 * Builds a navigation log request for events before a session exists. Instead of a session token,
 * it sends the device id, language, platform, product, client app and client time. As in
 * LogNavigationEvent, the constructor creates LogItems, callers fill it, and GetData converts the
 * items in order. The other properties are write-only from outside and must be set before GetData
 * runs.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Sends navigation events that happened before a session exists.
    /// </summary>
    internal class LogNavigationEventWithoutSession : BaseRequest
    {
        public LogNavigationEventWithoutSession()
        {
            LogItems = new List<LogItem>();
        }

        public virtual string DeviceId { private get; set; }
        public virtual string Language { private get; set; }
        public virtual PlatformType Platform { private get; set; }
        public virtual Product Product { private get; set; }
        public virtual string ClientApp { private get; set; }
        public virtual DateTime ClientTime { private get; set; }
        public virtual IList<LogItem> LogItems { get; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "LogNavigationEventBeforeSession";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.LogNavigationEventBeforeSessionRequest
            {
                device_id = DeviceId,
                language_code = Language,
                platform = ProtobufUtil.ToProtoPlatform(Platform),
                product = new GalaxieApi.GProduct { name = Product.Name },
                client_app = new GalaxieApi.GClientApp { name = ClientApp },
                current_time = ProtobufUtil.ToProtoTime(ClientTime)
            };
            foreach (var logItem in LogItems)
            {
                proto.log_item.Add(ProtobufUtil.ToProtoLogItem(logItem));
            }
            return proto;
        }
    }
}
