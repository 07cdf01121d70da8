/*
 * Sends collections of navigation and play log events, each call returning a Promise of
 * StingrayVoid or an Error.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Stingray.UI.Utils;
using System.Collections.Generic;

namespace Communication.Galaxie
{
    public interface ILogQuery
    {
        Promise<StingrayVoid, Error> LogNavigationEvent(IEnumerable<LogItem> logItems);
        Promise<StingrayVoid, Error> LogPlayEvents(IEnumerable<IPlayLogEvent> playLogEvents);
    }
}
