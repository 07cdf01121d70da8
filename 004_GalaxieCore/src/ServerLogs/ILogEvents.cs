/*
 * Builders of log events for app ratings, channel filter tag actions, channel tunes, page events,
 * page navigation and simple events. The overloads differ by how much context they take, from a
 * bare event name up to options and page uptime.
 */
using System.Collections.Generic;
using Stingray.UI.Rating;
using Galaxie.Core.Data.Model;
using System.Collections.Immutable;
using System;

namespace Galaxie.Core.ServerLogs
{
    public interface ILogEvents
    {
        void MakeAppRatingEvent(string eventName, string result, AppRatingCallbackInfo info);

        /// <summary>
        /// Takes the added and removed tags together with the resulting tag set, so one event
        /// carries both the change and its outcome.
        /// </summary>
        void MakeChannelFilterTagActionEvent(string eventName, string actionName, IList<ChannelFilterTag> addedTag, IList<ChannelFilterTag> removedTag, IList<ChannelFilterTag> resultTags);

        void MakeChannelTuneEvent(Channel channel, string source);

        void MakePageEventLogEvent(string source, string navigationEvent, List<ILogEventItem> options);

        void MakePageEventLogEvent(string source, string destination, string eventName, List<ILogEventItem> options);

        void MakePageNavigationLogEvent(string source, string destination);

        void MakePageNavigationLogEvent(string source, string destination, List<ILogEventItem> options, TimeSpan pageUptime);

        /// <summary>
        /// This overload takes a prepared NavigationEvent instead of separate fields.
        /// </summary>
        void MakePageNavigationLogEvent(NavigationEvent navEvent);

        void MakeSimpleLogEvent(string eventName, List<ILogEventItem> options);

        void MakeSimpleLogEvent(string eventName);
    }
}
