/*
 * Builds the Segment event for a failed QR code scan. The failure reason is recorded in upper
 * underscore form.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogQrCodeScanFailed : SegmentLog
    {
        private const string EVENT_NAME = "Qr Code Scan Failed";
        private const string PROPERTY_FAIL_REASON = "fail_reason";

        public LogQrCodeScanFailed(QrCodeScanFailedReason reason)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FAIL_REASON, SegmentUtils.ConvertCamelCaseToUpperUnderscore(reason.ToString())));
        }
    }
}
