/*
 * Captures microphone audio on a background thread and passes it to a native watermark detector,
 * reporting detected payloads, volume levels and errors through callbacks. StartRecord creates the
 * worker thread once and signals an AutoResetEvent. ReadAudio waits on that event, then runs a
 * session: it creates the AudioRecord and detector handle on demand and feeds the detector one
 * block of samples at a time. A session ends on StopRecord, on Dispose or at the first error. The
 * recorder is then stopped, the detector flushed and both released, so the next StartRecord
 * rebuilds them. The flags and handles are shared between the calling thread and the worker, and
 * every callback runs on the worker thread.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Android.Media;
using Java.Lang;
using Stingray.UI.Logging;
using Cyrodor.Watermark.Core;
using Stream = System.IO.Stream;
using String = System.String;
using Math = System.Math;
using System.Runtime.InteropServices;

namespace Cyrodor.Watermark.Android
{
    /// <summary>
    /// Only the worker thread reads audio, calls the detector and invokes the callbacks; public
    /// methods just set flags and signal the event.
    /// </summary>
    public class AndroidWatermark : Core.IWatermark, IDisposable
    {
        private AudioRecord audioRecord;
        /// <summary>
        /// Starts unsignaled, so the worker blocks until StartRecord or Dispose sets it.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// 4800 mono samples at 48000 Hz is 0.1 s of audio per read, and the same array sizes the
        /// recorder's internal buffer.
        /// </summary>
        private readonly short[] audioBuffer = new short[4800];

        /// <summary>
        /// Set only by Dispose; it ends both the session loop and the outer wait loop in ReadAudio.
        /// </summary>
        private bool quitThread;
        /// <summary>
        /// Ends the current session but leaves the worker thread waiting for the next StartRecord.
        /// </summary>
        private bool stopRecording;

        private System.Threading.Thread recordThread;

        /// <summary>
        /// IntPtr.Zero means no detector exists; InitializeAudioRecord creates one on demand and
        /// ReleaseAudioRecord resets it to zero.
        /// </summary>
        private IntPtr detHandle;
        /// <summary>
        /// Reset to NONE at the start of each session; any other value stops the session and is
        /// passed to OnError when it ends.
        /// </summary>
        private WatermarkEnum.WatermarkError errorAudioDetection;

        /// <summary>
        /// Setters are public but getters private, so callers can only assign these; they are
        /// invoked on the worker thread with the payload text and its confidence, the error code,
        /// or the RMS volume.
        /// </summary>
        public Action<string, float> OnCodeFound { private get; set; }
        public Action<WatermarkEnum.WatermarkError> OnError { private get; set; }
        public Action<double> OnVolumeChange { private get; set; }

        private bool disposed;

        public AndroidWatermark()
        {
            try
            {
                // A load failure is swallowed, so construction itself never throws here.
                JavaSystem.LoadLibrary("gnustl_shared");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);

            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        [System.Security.SecuritySafeCritical]
        public void StartRecord()
        {
            // The thread is created once and reused; later calls only clear the stop flag and
            // signal it.
            if (recordThread == null)
            {
                recordThread = new System.Threading.Thread(ReadAudio);
                recordThread.Start();
            }

            stopRecording = false;
            // If a session is already running, the event stays signaled, so the worker starts
            // another session as soon as the current one ends.
            autoResetEvent.Set();
        }

        public void StopRecord()
        {
            // Takes effect after the current read, when the session loop rechecks its condition.
            stopRecording = true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Setting the flag before signaling means the woken worker skips its session loop
                // and leaves the outer loop.
                quitThread = true;
                autoResetEvent.Set();

                // Waits for the recording thread to finish before its event and recorder are
                // disposed.
                if (recordThread != null && recordThread != System.Threading.Thread.CurrentThread)
                {
                    // Skipped when Dispose runs on the worker itself, such as from a callback,
                    // because joining there would wait forever.
                    recordThread.Join();
                }

                if (autoResetEvent != null)
                {
                    autoResetEvent.Dispose();
                    autoResetEvent = null;
                }

                if (audioRecord != null)
                {
                    audioRecord.Dispose();
                    audioRecord = null;
                }

                // The native detector is deleted only by ReleaseAudioRecord at the end of a
                // session; here the field is just cleared.
                detHandle = IntPtr.Zero;
                OnCodeFound = null;
                OnError = null;
                OnVolumeChange = null;
                disposed = true;
            }
        }

        /// <summary>
        /// InitializeAudioRecord
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private void InitializeAudioRecord()
        {
            if (audioRecord == null)
            {
                // Buffer size is in bytes: 4800 samples × 2 bytes = 9600.
                audioRecord = new AudioRecord(
                    // Hardware source of recording.
                    AudioSource.Mic,
                    // Recording sample rate
                    48000,
                    // Channel configurations, <CHANNEL_IN_MONO> and <CHANNEL_IN_STEREO> are guaranteed to work on all devices.
                    ChannelIn.Mono,
                    // Recording data format: return data as short[] array, Guaranteed to be supported by devices.
                    global::Android.Media.Encoding.Pcm16bit,
                    audioBuffer.Length * sizeof(short));
            }

            if (detHandle == IntPtr.Zero)
            {
                // Runs each time a new detector is created, so the version is logged once per
                // session.
                IntPtr versionBuffer = NativeMethods.AspmDetGetVersion();
                Logs.Info("SimpleDetector Library Version = " + Marshal.PtrToStringAnsi(versionBuffer), "stingray_watermark_core");

                // Initialize the simple detector
                detHandle = NativeMethods.AspmDetSimpleInit(48000, 0);

                if (detHandle == IntPtr.Zero)
                {
                    Logs.Info("StartRecord::Error in aspmDetSimpleInit", "stingray_watermark_core");
                    // Caught in ReadAudio and reported as CONFIG_DETECT_FAIL.
                    throw new DetectorInitializationFailed();
                }
            }
        }

        /// <summary>
        /// Private to this class; thrown only by InitializeAudioRecord and caught only in
        /// ReadAudio.
        /// </summary>
        [Serializable()]
        private class DetectorInitializationFailed : System.Exception
        {
            public override string Message { get { return "Custom Exception: Detector Initialization Failed!"; } }
        }

        /// <summary>
        /// ReadAudio
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private void ReadAudio()
        {
            while (!quitThread)
            {
                autoResetEvent.WaitOne();

                errorAudioDetection = WatermarkEnum.WatermarkError.NONE;

                try
                {
                    // Any error code set below makes this condition false, so the continue
                    // statements end the session instead of looping again.
                    while (!quitThread && !stopRecording && errorAudioDetection == WatermarkEnum.WatermarkError.NONE)
                    {
                        // Covers the first pass of each session, since ReleaseAudioRecord leaves
                        // audioRecord null when a session ends.
                        if (audioRecord == null || audioRecord.RecordingState == RecordState.Stopped)
                        {
                            InitializeAudioRecord();

                            audioRecord.StartRecording();
                        }
                       

                        // The count returned is in samples, not bytes.
                        int bytesRead = audioRecord.Read(audioBuffer, 0, audioBuffer.Length);

                        // Compute audio Volume
                        double sumNorm = 0;
                        for (int index = 0; index < bytesRead; ++index)
                        {
                            // RMS volume: for example, 4800 samples of ±1000 give sqrt(4800 ×
                            // 1000000 / 4800) = 1000.
                            sumNorm += (audioBuffer[index] * audioBuffer[index]);
                        }

                        // Guards the division; a zero or negative read reports no volume.
                        if (bytesRead > 0)
                        {
                            if (this.OnVolumeChange != null)
                            {
                                this.OnVolumeChange(Math.Sqrt(sumNorm / bytesRead));
                            }
                        }

                        // Copy audio to unmanaged buffer
                        IntPtr unmanagedBuffer = Marshal.AllocHGlobal(this.audioBuffer.Length * Marshal.SizeOf(typeof(short)));
                        // The whole array is copied, but the detector is told only bytesRead
                        // samples are valid.
                        Marshal.Copy(this.audioBuffer, 0, unmanagedBuffer, this.audioBuffer.Length);

                        // Call detector
                        int detResult = NativeMethods.AspmDetSimpleDetect(detHandle, unmanagedBuffer, audioRecord.ChannelCount, 16, bytesRead, 0);
                        Marshal.FreeHGlobal(unmanagedBuffer);

                        // Check for errors
                        if (detResult < 0)
                        {
                            Logs.Info("ReadAudio::Error in aspmDetSimpleDetect", "stingray_watermark_core");
                            errorAudioDetection = WatermarkEnum.WatermarkError.DETECT_CALLBACK_METHOD_FAIL;
                            continue;
                        }

                        // Check payload
                        int payloadDone = NativeMethods.AspmDetIsFrameDone(detHandle);

                        // Greater than zero means a payload is ready, zero means keep reading, and
                        // below zero is an error.
                        if (payloadDone > 0) // Payload detected
                        {
                            int payloadSize = NativeMethods.AspmDetGetNumPayloadBits(detHandle, -1);
                            // One character per four bits, rounded up, plus one: a 32-bit payload
                            // gives (32 + 3) / 4 + 1 = 9.
                            int payloadStringLength = (payloadSize + 3) / 4 + 1;
                            System.Text.StringBuilder payloadString = new System.Text.StringBuilder(payloadStringLength);

                            // The detector writes the confidence float into this block, which is
                            // freed once the payload is handled.
                            IntPtr confidenceUnmanaged = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(float)));

                            int payloadError = NativeMethods.AspmDetGetPayload(detHandle, payloadStringLength, payloadString, confidenceUnmanaged, IntPtr.Zero);

                            if (payloadError < 0)
                            {
                                Logs.Info("ReadAudio::Error in aspmDetGetPayload", "stingray_watermark_core");
                                // Without a continue, the block is still freed and the loop then
                                // exits on its condition.
                                errorAudioDetection = WatermarkEnum.WatermarkError.AUDIO_LIBRARY_ERROR;
                            }
                            else
                            {
                                // It is a valid payload!
                                Single confidence = (float)Marshal.PtrToStructure(confidenceUnmanaged, typeof(float));
                                // Rounded to three places away from zero, so 0.8125 is logged as
                                // 0.813.
                                Logs.Info("ReadAudio::Detected! Confidence = " + Math.Round((decimal)confidence, 3, MidpointRounding.AwayFromZero).ToString() + " | Payload = " + payloadString, "stingray_watermark_core");

                                if (OnCodeFound != null)
                                {
                                    OnCodeFound(payloadString.ToString(), confidence);
                                }
                            }
                            Marshal.FreeHGlobal(confidenceUnmanaged);

                        }
                        else if (payloadDone < 0)
                        {
                            Logs.Info("ReadAudio::Error in aspmDetIsFrameDone", "stingray_watermark_core");
                            errorAudioDetection = WatermarkEnum.WatermarkError.CHECK_PAYLOAD_FAIL;
                            continue;
                        }
                    }

                    // Runs only when the session loop ends normally; after an exception, stop and
                    // flush are skipped and ReleaseAudioRecord still releases everything.
                    if (audioRecord != null && audioRecord.RecordingState == RecordState.Recording)
                    {
                        audioRecord.Stop();
                    }

                    // Flush and check for errors
                    if (detHandle != IntPtr.Zero)
                    {
                        // A flush failure is recorded only if no earlier error is overwritten by
                        // this assignment; otherwise it replaces that error.
                        int flushResult = NativeMethods.AspmDetFlush(detHandle);

                        if (flushResult < 0)
                        {
                            Logs.Info("ReadAudio::Error in aspmDetFlush", "stingray_watermark_core");
                            errorAudioDetection = WatermarkEnum.WatermarkError.STOP_DETECT_FAIL;
                        }
                    }
                }
                catch (DetectorInitializationFailed ex)
                {
                    Logs.Error("ReadAudio::DetectorInitializationFailed in ReadAudio look -> " + ex.Message, "stingray_watermark_core");
                    errorAudioDetection = WatermarkEnum.WatermarkError.CONFIG_DETECT_FAIL;
                }
                catch (IllegalStateException ex)
                {
                    Logs.Error("ReadAudio::IllegalStateException in ReadAudio look -> " + ex.Message, "stingray_watermark_core");
                    // IllegalStateException here is the Java exception type raised by the Android
                    // recorder.
                    errorAudioDetection = WatermarkEnum.WatermarkError.ILLEGAL_STATE;
                }
                catch (System.Exception ex)
                {
                    Logs.Error("ReadAudio::Exception in ReadAudio look -> " + ex.Message, "stingray_watermark_core");
                    errorAudioDetection = WatermarkEnum.WatermarkError.GENERIC_ERROR;
                }

                // Runs after every session, successful or not, so each session starts with a fresh
                // recorder and detector.
                ReleaseAudioRecord();

                if (errorAudioDetection != WatermarkEnum.WatermarkError.NONE)
                {
                    if (OnError != null)
                    {
                        // Reported once per session, after the recorder and detector are released.
                        OnError(errorAudioDetection);
                    }
                }
            }
        }

        /// <summary>
        /// ReleaseAudioRecord
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private void ReleaseAudioRecord()
        {
            if (detHandle != IntPtr.Zero)
            {
                // A failed delete is only logged; the handle is cleared regardless, so a new
                // detector is created next time.
                int result = NativeMethods.AspmDetDelete(detHandle);

                if (result < 0)
                {
                    Logs.Info("Release::Error in aspmDetDelete", "stingray_watermark_core");
                }

                detHandle = IntPtr.Zero;
            }

            if (audioRecord != null)
            {
                // Release frees the native recorder; nulling the field makes the next session
                // construct a new one.
                audioRecord.Release();
                audioRecord = null;
            }
        }

        /// <summary>
        /// Finalizer/Destructor for the object
        /// </summary>
        ~AndroidWatermark()
        {
            // The finalizer runs the same cleanup with disposing set to false.
            Dispose(false);
        }        
    }
}
