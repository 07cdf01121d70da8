/*
 * Forwards playback interruption reports to whoever subscribes to LogPlaybackInterruptionEvent.
 */
using System;

namespace Galaxie.Core.ServerLogs.Music
{
    public class MusicInterruptionManager : IMusicInterruptionManager, IDisposable
    {
        /// <summary>
        /// Starting with a no-op handler means the event can be invoked without a null check, even
        /// when nothing has subscribed.
        /// </summary>
        public event Action<PlaybackInterruptionLogInfo> LogPlaybackInterruptionEvent = a => { };

        public void Dispose()
        {
            // Replacing the delegate drops every subscriber, while later reports still go safely
            // to a no-op.
            LogPlaybackInterruptionEvent = a => { };
        }

        public void PlaybackInterruptionEvent(PlaybackInterruptionLogInfo interruptionLogInfo)
        {
            LogPlaybackInterruptionEvent(interruptionLogInfo);
        }
    }
}
