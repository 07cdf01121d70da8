/*
 * Connection state recorded on a log entry through ILogInfo.NetworkStatus.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public enum NetworkStatus
    {
        Unknown,
        Wifi,
        Cellular,
        NoConnection
    }
}
