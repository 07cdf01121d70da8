/*
 * Sink for log events: a plain event with its options, a navigation event with source, destination
 * and page uptime, and user property setting.
 */
using System;
using System.Collections.Generic;

namespace Galaxie.Core.ServerLogs
{
    public interface ILogEventLogger
    {
        /// <summary>
        /// Each call takes the event's own timestamp rather than the time of logging.
        /// </summary>
        void LogEvent(DateTime eventTimestamp, string eventName, List<ILogEventItem> eventOptions);

        void LogEvent(DateTime eventTimestamp, string source, string destination, string eventName, List<ILogEventItem> navigationEventOptions, TimeSpan pageUptime);

        void SetUserProperties(string propertyName, string value);
    }
}
