/*
 * A log entry carrying a source and a message; its ShowLog does nothing.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public class LogBadAnalyticData : LogInfo
    {
        public string From { get; set; }
        public string Message { get; set; }

        public override void ShowLog()
        {

        }
    }
}
