/*
 * Session source: AppServerFactory reads SessionInfo for batch logs, and the events signal log-off
 * and a refresh carrying the new Session.
 */
using Communication.Galaxie.Model;
using MobileAPI.Model;
using System;

namespace Communication.Galaxie
{
    public interface IGetSession
    {
        event Action OnSessionLogOff;
        event Action<Session> OnSessionRefreshed;
        bool IsSessionValid { get; }
        SessionInfo SessionInfo { get; }
        string SessionToken { get; }
    }
}
