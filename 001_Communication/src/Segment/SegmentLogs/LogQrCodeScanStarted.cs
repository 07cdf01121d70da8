/*
 * Builds a Segment event with no properties for starting a QR code scan.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogQrCodeScanStarted : SegmentLog
    {
        private const string EVENT_NAME = "Qr Code Scan Started";

        public LogQrCodeScanStarted()
        {
            Name = EVENT_NAME;
        }
    }
}
