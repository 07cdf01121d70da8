/*
 * Checks that the task from MobileScannerAndroid.Scan yields the text of a QR code shown to
 * ScannerCamera. It also checks that the task yields null when the scan is cancelled after only a
 * non-QR barcode was shown.
 */
using System.Threading.Tasks;
using Cyrodor.QRScanner.Android;
using Xunit;
using ZXing;
using ZXing.Mobile;

namespace Android.Tests
{
    // The camera is shared by every scanner, so these tests must not run in parallel with each other.
    [Collection("camera")]
    public class QRScannerTests
    {
        [Fact]
        public async Task Scan_ReturnsTheTextOfAQrCodeTheCameraSees()
        {
            var scanner = new MobileScannerAndroid();
            // Scan is started before the code is shown, so the code arrives while the task is
            // still waiting.
            var scan = scanner.Scan();

            ScannerCamera.ShowCode(BarcodeFormat.QR_CODE, "https://example.org/pair?code=42");

            Assert.Equal("https://example.org/pair?code=42", await scan);
        }

        [Fact]
        public async Task Scan_IgnoresOtherBarcodesAndReturnsNullWhenCancelled()
        {
            var scanner = new MobileScannerAndroid();
            var scan = scanner.Scan();

            ScannerCamera.ShowCode(BarcodeFormat.CODE_128, "NOT-A-QR-CODE");
            ScannerCamera.Cancel();

            Assert.Null(await scan);
        }
    }
}
