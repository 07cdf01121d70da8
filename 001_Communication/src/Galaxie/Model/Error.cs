using Communication.ErrorLogger.ErrorLogs;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Why a request failed, with the log entry sent to the error logger for it.
    /// </summary>
    public class Error : DataModel
    {
        public ErrorType ErrorType { get; set; }
        public string Message { get; set; }
        public LogErrorInfo LogErrorInfo { get; set; }
    }
}
