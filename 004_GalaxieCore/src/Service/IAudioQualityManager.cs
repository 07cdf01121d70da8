/*
 * Separate audio quality settings for cellular and Wi-Fi, a read-only current quality, and an
 * event when that quality changes.
 */
using System;
using Communication.Galaxie;

namespace Galaxie.Core.Service
{
    public interface IAudioQualityManager : IDisposable
    {
        AudioQuality CurrentAudioQuality { get; }
        AudioQuality CellularAudioQuality { get; set; }
        AudioQuality WifiAudioQuality { get; set; }

        event Action<AudioQuality> CurrentAudioQualityUpdated;
    }
}
