/*
 * Plain data for one navigation log entry: the page id, destination page id, extra log items and
 * total uptime.
 */
using System;
using System.Collections.Generic;

namespace Galaxie.Core.ServerLogs
{
    public class NavigationEvent
    {
        public string DestinationPageId { get; set; }
        public List<ILogEventItem> NavigationEventOption { get; set; }
        public string PageId { get; set; }
        public TimeSpan TotalUptime { get; set; }
    }
}
