/*
 * A check, fed the current playing state, that can raise OnStopMusic; it also keeps the last
 * interruption reason.
 */
using System;
using Communication.Galaxie.Model;
using Galaxie.Core.ServerLogs.Music;

namespace Galaxie.Core.PlayerHelper
{
    public interface IMusicStopMonitor
    {
        InterruptionReason LastErrorReason { get; set; }

        event Action OnStopMusic;

        void CheckIfTuneStopNeeded(bool isMusicPlaying);
    }
}
