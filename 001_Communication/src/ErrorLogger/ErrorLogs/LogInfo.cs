/*
 * The base for every log entry. It records the concrete class name and the app context, keeping
 * both out of JSON, plus the network status, written as an enum name, and the session info.
 */
using System;
using Communication.ErrorLogger;
using Communication.Galaxie.Request.Parameters;
using MobileAPI.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Communication.ErrorLogger.ErrorLogs
{
    public abstract class LogInfo : ILogInfo
    {
        [JsonIgnore]
        public string LogName => GetType().Name;

        [JsonIgnore]
        public IServerConfig AppContext { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public NetworkStatus NetworkStatus { get; set; }
        public SessionInfo SessionInfo { get; set; }

        public abstract void ShowLog();
    }
}
