using System;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
    /// <summary>
    /// Base class for Request Manager. Could be use to mark each proxy with its environment
    /// surrounding the manager, reconfigure the request manager if needed (environment change)
    /// </summary>
    internal interface IRequestManager
    {
        /// <summary>
        /// Uses EventHandler, unlike ILogin's Action event, so subscribers also receive the sender.
        /// </summary>
        event EventHandler OnSessionLogOff;
        /// <summary>
        /// Every request goes through this queue; the result is the parsed DataModel, which the
        /// caller casts to the type it expects.
        /// </summary>
        Promise<DataModel, Error> QueueRequest(BaseRequest request);
        /// <summary>
        /// Cancels the queued requests of one sequence type only; the other queues keep running.
        /// </summary>
        void CancelSequence(SequentialType type);
        /// <summary>
        /// Ends the session held by the manager; OnSessionLogOff is its matching event.
        /// </summary>
        void LogOffSession();
    }
}
