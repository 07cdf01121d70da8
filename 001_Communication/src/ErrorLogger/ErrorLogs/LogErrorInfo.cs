/*
 * An error log entry that carries a correlation ID, an error type, detail text and the request
 * that failed. The copy constructor lets subclasses be built from an existing entry, and
 * GetErrorDetailString formats a short multi-line summary.
 */
using System;
using System.Globalization;
using Communication.ErrorLogger;

namespace Communication.ErrorLogger.ErrorLogs
{
    public class LogErrorInfo : LogInfo
    {
        public LogErrorInfo()
        {

        }

        /// <summary>
        /// Copies only these six fields; AppContext, NetworkStatus and SessionInfo from LogInfo are
        /// left at their defaults.
        /// </summary>
        public LogErrorInfo(LogErrorInfo copy)
        {
            CorrelationID = copy.CorrelationID;
            ErrorType = copy.ErrorType;
            Info = copy.Info;
            Message = copy.Message;
            RequestData = copy.RequestData;
            RequestPath = copy.RequestPath;
        }

        public string CorrelationID { get; set; }
        public LogErrorType ErrorType { get; set; }
        public string Info { get; set; }
        public string Message { get; set; }
        public object RequestData { get; set; }
        public string RequestPath { get; set; }

        public string GetErrorDetailString()
        {
            // Caps the detail at 300 characters. A shorter Info passes through unchanged, and a
            // null Info adds nothing after the last line break.
            string stackErrorRestricted = Info?.Length > 300 ? Info.Substring(0, 300) : Info;
            // This is local time with its offset. The invariant culture keeps the format the same
            // on every device locale.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture);

            var detail = "ID: " + CorrelationID + "\n" + now + "\n" + Message + "\n"+ stackErrorRestricted;

            return detail;
        }

        public override void ShowLog()
        {
        }
    }
}
