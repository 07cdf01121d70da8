/*
 * An error log built by copying an existing LogErrorInfo's fields.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public class LogBatchErrorInfo : LogErrorInfo
    {
        public LogBatchErrorInfo(LogErrorInfo copy) : base(copy)
        {
        }
    }
}
