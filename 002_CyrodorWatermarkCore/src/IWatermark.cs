using System;

namespace Cyrodor.Watermark.Core
{
    /// <summary>
    /// Watermark Enumeration
    /// </summary>
    public class WatermarkEnum
    {
        /// <summary>
        /// Watermark Errors
        /// </summary>
        public enum WatermarkError
        {
            /// <summary>
            /// The none
            /// </summary>
            None = 0,
            NONE = None,

            /// <summary>
            /// The unknown
            /// </summary>
            Unknown,
            GENERIC_ERROR = Unknown,

            /// <summary>
            /// The initialization failed
            /// </summary>
            InitializationFailed,
            CONFIG_DETECT_FAIL = InitializationFailed,

            /// <summary>
            /// The audio recorder failed
            /// </summary>
            AudioRecorderFailed,
            ILLEGAL_STATE = AudioRecorderFailed,

            /// <summary>
            /// The detection failed
            /// </summary>
            DetectionFailed,
            DETECT_CALLBACK_METHOD_FAIL = DetectionFailed,

            /// <summary>
            /// The get payload failed
            /// </summary>
            GetPayloadFailed,
            AUDIO_LIBRARY_ERROR = GetPayloadFailed,

            /// <summary>
            /// The frame detection failed
            /// </summary>
            FrameDetectionFailed,
            CHECK_PAYLOAD_FAIL = FrameDetectionFailed,

            /// <summary>
            /// The reset failed
            /// </summary>
            ResetFailed,
            STOP_DETECT_FAIL = ResetFailed,

            /// <summary>
            /// The permission denied
            /// </summary>
            PermissionDenied,
            MicrophonePermissionDenied = PermissionDenied
        }
    }

    /// <summary>
    /// Watermark interface definition
    /// </summary>
    public interface IWatermark : IDisposable
    {
        /// <summary>
        /// Gets or sets the on code found.
        /// </summary>
        /// <value>
        /// The on code found.
        /// </value>
        Action<String, Single> OnCodeFound { set; }

        /// <summary>
        /// Gets or sets the on error.
        /// </summary>
        /// <value>
        /// The on error.
        /// </value>
        Action<WatermarkEnum.WatermarkError> OnError { set; }

        /// <summary>
        /// Gets or sets the on volume change.
        /// </summary>
        /// <value>
        /// The on volume change.
        /// </value>
        Action<Double> OnVolumeChange { set; }

        /// <summary>
        /// Starts the record.
        /// </summary>
        void StartRecord();

        /// <summary>
        /// Stops the record.
        /// </summary>
        void StopRecord();
    }
}
