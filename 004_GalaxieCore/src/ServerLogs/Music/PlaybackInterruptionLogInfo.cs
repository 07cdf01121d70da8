/*
 * Plain data holder for one playback interruption: its reason, how long it lasted and the kind of
 * event.
 */
using System;

namespace Galaxie.Core.ServerLogs.Music
{
    public class PlaybackInterruptionLogInfo
    {
        public InterruptionReason    InterruptionReason   { get; set; }
        public TimeSpan              InterruptionDuration { get; set; }
        public InterruptionEventType InterruptionEventType { get; set; }
    }
}
