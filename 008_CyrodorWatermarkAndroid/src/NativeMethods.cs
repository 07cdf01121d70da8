/*
 * Declares the P/Invoke entry points of one native detector library. AspmDetSimpleInit returns a
 * handle that the detect, frame, payload, flush and delete calls take as their first argument.
 * Managed code only passes that handle along as an opaque IntPtr and never reads it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Cyrodor.Watermark.Android
{
    /// <summary>
    /// Entry points of the native watermark detector library that AndroidWatermark drives. The library ships
    /// with the app's native binaries; where it is missing, the first call throws DllNotFoundException.
    /// </summary>
    internal static class NativeMethods
    {
        private const string Library = "aspmdetector";

        /// <summary>
        /// An IntPtr return leaves the native string alone, whereas a string return type would make
        /// the marshaller free that memory after copying it.
        /// </summary>
        [DllImport(Library, EntryPoint = "aspmDetGetVersion")]
        internal static extern IntPtr AspmDetGetVersion();

        [DllImport(Library, EntryPoint = "aspmDetSimpleInit")]
        internal static extern IntPtr AspmDetSimpleInit(int sampleRate, int options);

        [DllImport(Library, EntryPoint = "aspmDetSimpleDetect")]
        internal static extern int AspmDetSimpleDetect(IntPtr handle, IntPtr samples, int channelCount, int bitsPerSample, int sampleCount, int flags);

        [DllImport(Library, EntryPoint = "aspmDetIsFrameDone")]
        internal static extern int AspmDetIsFrameDone(IntPtr handle);

        [DllImport(Library, EntryPoint = "aspmDetGetNumPayloadBits")]
        internal static extern int AspmDetGetNumPayloadBits(IntPtr handle, int layer);

        /// <summary>
        /// With CharSet.Ansi the StringBuilder is passed as a writable buffer of its capacity, and
        /// the native characters are copied back into it after the call.
        /// </summary>
        [DllImport(Library, EntryPoint = "aspmDetGetPayload", CharSet = CharSet.Ansi)]
        internal static extern int AspmDetGetPayload(IntPtr handle, int payloadLength, StringBuilder payload, IntPtr confidence, IntPtr reserved);

        [DllImport(Library, EntryPoint = "aspmDetFlush")]
        internal static extern int AspmDetFlush(IntPtr handle);

        [DllImport(Library, EntryPoint = "aspmDetDelete")]
        internal static extern int AspmDetDelete(IntPtr handle);
    }
}
