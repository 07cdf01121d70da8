/*
 * Kinds of error a log entry can report.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public enum LogErrorType
    {
        CreateRequestFailed,
        HttpRequestCantConnect,
        HttpRequestFailed,
        HttpRequestTimeout,
        MobileApiError,
        ProtoParsingException,
        ProtoSerializationException,
        ServerErrorResponse,
        StingrayMediaBrowserServiceOnLoadChildren,
        MobileApiException,
        WebRequestException,
        /// <summary>
        /// The eleven members above take 0 to 10, so 11 continues the sequence with no gap or
        /// clash.
        /// </summary>
        LogError = 11
    }
}
