/*
 * Shape of a log entry for IPhoenixLogger: app context, network status and session, plus ShowLog.
 */
using Communication.Galaxie.Request.Parameters;
using MobileAPI.Model;

namespace Communication.ErrorLogger.ErrorLogs
{
    public interface ILogInfo
    {
        IServerConfig AppContext { get; set; }
        NetworkStatus NetworkStatus { get; set; }
        SessionInfo SessionInfo { get; set; }

        void ShowLog();
    }
}
