/*
 * Builds a Segment event with no properties for a successful QR code scan.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogQrCodeScanSucceeded : SegmentLog
    {
        private const string EVENT_NAME = "Qr Code Scan Succeeded";

        public LogQrCodeScanSucceeded()
        {
            Name = EVENT_NAME;
        }
    }
}
