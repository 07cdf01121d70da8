/*
 * An error log made by copying another LogErrorInfo's fields.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public class LogInitErrorInfo : LogErrorInfo
    {
        public LogInitErrorInfo(LogErrorInfo copy) : base(copy)
        {
        }
    }
}
