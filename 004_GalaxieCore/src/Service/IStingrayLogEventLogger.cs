using System;
using System.Collections.Generic;
using Galaxie.Core.ServerLogs;

namespace Galaxie.Core.Service
{
    public interface IStingrayLogEventLogger : IDisposable
    {
        void LogEvent(DateTime eventTimestamp, string eventName, List<ILogEventItem>? eventOptions);
        void LogEvent(DateTime eventTimestamp, string source, string destination, string eventName, List<ILogEventItem> navigationEventOptions, TimeSpan pageUptime);
    }
}
