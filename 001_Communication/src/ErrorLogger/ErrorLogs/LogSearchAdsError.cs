/*
 * A log entry holding one error string; ShowLog is empty.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public class LogSearchAdsError : LogInfo
    {
        public string Error { get; set; }

        public override void ShowLog()
        {

        }
    }
}
