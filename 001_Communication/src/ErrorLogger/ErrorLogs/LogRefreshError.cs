/*
 * A log entry with correlation ID, info, message and source text; ShowLog does nothing.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public class LogRefreshError : LogInfo
    {
        public string CorrelationID { get; set; }
        public string Info { get; set; }
        public string Message { get; set; }
        public string From { get; set; }

        public override void ShowLog()
        {

        }
    }
}
