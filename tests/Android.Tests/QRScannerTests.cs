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
            var scan = scanner.Scan();

            ShowCode(BarcodeFormat.QR_CODE, "https://example.org/pair?code=42");

            Assert.Equal("https://example.org/pair?code=42", await scan);
        }

        [Fact]
        public async Task Scan_IgnoresOtherBarcodesAndReturnsNullWhenCancelled()
        {
            var scanner = new MobileScannerAndroid();
            var scan = scanner.Scan();

            ShowCode(BarcodeFormat.CODE_128, "NOT-A-QR-CODE");
            ScannerCamera.Cancel();

            Assert.Null(await scan);
        }

        internal static void ShowCode(BarcodeFormat format, string text)
        {
            var matrix = new MultiFormatWriter().encode(text, format, 300, 300);
            var pixels = new byte[matrix.Width * matrix.Height];
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    pixels[y * matrix.Width + x] = matrix[x, y] ? (byte)0 : (byte)255;
            ScannerCamera.ShowFrame(pixels, matrix.Width, matrix.Height);
        }
    }
}
