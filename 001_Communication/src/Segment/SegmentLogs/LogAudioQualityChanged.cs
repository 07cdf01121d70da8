/*
 * Builds the Audio Quality Changed event from a network type and an audio quality. Both are sent
 * as enum names converted by SegmentUtils.ConvertCamelCaseToUpperUnderscore, and the event adds no
 * channel analytics.
 */
using Communication.Galaxie;
using Stingray.UI.Network;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The audio quality for a kind of network was changed.
    /// </summary>
    public class LogAudioQualityChanged : SegmentLog
    {
        private const string EVENT_NAME = "Audio Quality Changed";
        private const string PROPERTY_NETWORK_TYPE = "network_type";
        private const string PROPERTY_AUDIO_QUALITY = "audio_quality";

        public LogAudioQualityChanged(NetworkConnectionType networkType, AudioQuality audioQuality)
        {
            Name = EVENT_NAME;
            // network_type is added before audio_quality; renaming either enum's members changes
            // the values reported.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_NETWORK_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(networkType.ToString())));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUDIO_QUALITY, SegmentUtils.ConvertCamelCaseToUpperUnderscore(audioQuality.ToString())));
        }
    }
}
