/*
 * Adapts ZXing.Mobile's MobileBarcodeScanner to IMobileScanner. One scanner instance lives as long
 * as this object and carries the overlay texts, autofocus and scan calls, so texts set beforehand
 * show on later scans. Scan decodes only QR codes and returns their text, or null.
 */
namespace Cyrodor.QRScanner.Android
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::ZXing;
    using ZXing.Mobile;
    using Core;

    public class MobileScannerAndroid : IMobileScanner
    {
        /// <summary>
        /// Shared by every property and method here; the text properties read and write this
        /// instance directly, with no copy.
        /// </summary>
        private readonly MobileBarcodeScanner scanner = new MobileBarcodeScanner();

        public string BottomText
        {
            get => scanner.BottomText;
            set => scanner.BottomText = value;
        }

        public string CancelButtonText
        {
            get => scanner.CancelButtonText;
            set => scanner.CancelButtonText = value;
        }

        public string FlashButtonText
        {
            get => scanner.FlashButtonText;
            set => scanner.FlashButtonText = value;
        }

        public string TopText
        {
            get => scanner.TopText;
            set => scanner.TopText = value;
        }

        public void AutoFocus()
        {
            scanner.AutoFocus();
        }

        public async Task<string> Scan()
        {
            var formats = new List<BarcodeFormat>
            {
                // QR Codes
                BarcodeFormat.QR_CODE,
            };

            // TryHarder favours accuracy over speed; inverted (light-on-dark) codes and rotated
            // images are not attempted.
            var options = new MobileBarcodeScanningOptions
            {
                AutoRotate = false,
                PossibleFormats = formats,
                TryInverted = false,
                TryHarder = true,
            };
            var result = await scanner.Scan(options);
            // A missing result or empty text both yield null, so callers check for one case.
            return !string.IsNullOrEmpty(result?.Text) ? result.Text : null;
        }
    }
}
