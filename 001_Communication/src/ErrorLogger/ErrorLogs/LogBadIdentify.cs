/*
 * A log entry holding stack, info and message text; ShowLog is an empty override.
 */
using System.Collections.Generic;

namespace Communication.ErrorLogger.ErrorLogs
{
    public class LogBadIdentify : LogInfo
    {
        public string Stack { get; set; }
        public string Info { get; set; }
        public string Message { get; set; }

        public override void ShowLog()
        {

        }
    }
}
