// Stands in for ZXing.Net.Mobile (ZXing.Mobile) on the Android host: the full-screen camera scanner. The
// device's camera is ScannerCamera: while a scanner is open, the host shows it frames (grey pixels) and the
// scanner decodes them with the real ZXing.Net decoder, with the options the app asked for, until a code is
// read or the user cancels.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
        public bool? TryHarder { get; set; }
        public bool? TryInverted { get; set; }
        public bool? AutoRotate { get; set; }
        public bool? PureBarcode { get; set; }
    }

    /// <summary>What the camera sees: frames shown by the host, and the user's cancel button.</summary>
    public static class ScannerCamera
    {
        private static readonly Queue<(byte[] luminance, int width, int height)> frames = new Queue<(byte[], int, int)>();
        private static readonly SemaphoreSlim available = new SemaphoreSlim(0);
        private static int cancelRequests;
        private static int scanners;

        /// <summary>True while a scanner is open: the camera sees what it is shown only then.</summary>
        public static bool IsOpen => Volatile.Read(ref scanners) > 0;

        internal static void Opened(int change) => Interlocked.Add(ref scanners, change);

        /// <summary>Shows the camera one frame: width x height grey values (0 black, 255 white), row by row.</summary>
        public static void ShowFrame(byte[] luminance, int width, int height)
        {
            lock (frames)
                frames.Enqueue((luminance, width, height));
            available.Release();
        }

        /// <summary>Shows the camera a code of the format holding the text: one frame, black modules on white.</summary>
        public static void ShowCode(BarcodeFormat format, string text)
        {
            var matrix = new MultiFormatWriter().encode(text, format, 300, 300);
            var pixels = new byte[matrix.Width * matrix.Height];
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    pixels[y * matrix.Width + x] = matrix[x, y] ? (byte)0 : (byte)255;
            ShowFrame(pixels, matrix.Width, matrix.Height);
        }

        /// <summary>The user presses the scanner's cancel button.</summary>
        public static void Cancel()
        {
            Interlocked.Increment(ref cancelRequests);
            available.Release();
        }

        internal static async Task<(byte[] luminance, int width, int height)?> NextFrame()
        {
            await available.WaitAsync().ConfigureAwait(false);
            lock (frames)
            {
                if (frames.Count > 0)
                    return frames.Dequeue();
            }
            Interlocked.Decrement(ref cancelRequests);
            return null;
        }
    }

    /// <summary>The scanner screen: its texts, the autofocus button, and Scan.</summary>
    public class MobileBarcodeScanner
    {
        public string TopText { get; set; }
        public string BottomText { get; set; }
        public string CancelButtonText { get; set; } = "Cancel";
        public string FlashButtonText { get; set; } = "Flash";
        public int AutoFocusRequests { get; private set; }
        public bool IsScanning { get; private set; }

        public void AutoFocus() => AutoFocusRequests++;

        /// <summary>Decodes camera frames until one holds a code of the formats asked for; null when the user cancels.</summary>
        public async Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            options ??= new MobileBarcodeScanningOptions();
            var reader = new BarcodeReaderGeneric
            {
                AutoRotate = options.AutoRotate ?? false,
                Options = new ZXing.Common.DecodingOptions
                {
                    PossibleFormats = options.PossibleFormats,
                    TryHarder = options.TryHarder ?? false,
                    TryInverted = options.TryInverted ?? false,
                    PureBarcode = options.PureBarcode ?? false,
                },
            };
            IsScanning = true;
            ScannerCamera.Opened(1);
            try
            {
                while (true)
                {
                    var frame = await ScannerCamera.NextFrame().ConfigureAwait(false);
                    if (frame == null)
                        return null;
                    var (luminance, width, height) = frame.Value;
                    var result = reader.Decode(new RGBLuminanceSource(luminance, width, height, RGBLuminanceSource.BitmapFormat.Gray8));
                    if (result != null)
                        return result;
                }
            }
            finally
            {
                ScannerCamera.Opened(-1);
                IsScanning = false;
            }
        }
    }
}
