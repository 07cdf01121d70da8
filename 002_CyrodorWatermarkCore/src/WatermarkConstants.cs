namespace Cyrodor.Watermark.Core
{
    /// <summary>
    /// Wartermark Constants
    /// </summary>
    public class WatermarkConstants
    {
        /// <summary>
        /// Log Channel
        /// </summary>
        public const string LOGGING_CHANNEL = "stingray_watermark_core";

        /// <summary>
        /// sample
        /// </summary>
        public const int SAMPLE_RATE = 48000;
    }
}
