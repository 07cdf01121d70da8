/*
 * Entry point for playback interruption info, with an event that carries the same info type for
 * logging.
 */
using System;

namespace Galaxie.Core.ServerLogs.Music
{
    public interface IMusicInterruptionManager
    {
        event Action<PlaybackInterruptionLogInfo> LogPlaybackInterruptionEvent;

        void PlaybackInterruptionEvent(PlaybackInterruptionLogInfo interruptionLogInfo);
    }
}
