/*
 * Logger contract; AppServerFactory passes batch-send failures to it through Log.
 */
using Communication.ErrorLogger.ErrorLogs;
using MobileAPI.Model;

namespace Communication.ErrorLogger
{
    public interface IPhoenixLogger
    {
        void Log(ILogInfo logInfo);
        void SetSessionInfo(SessionInfo sessionInfo);
    }
}
