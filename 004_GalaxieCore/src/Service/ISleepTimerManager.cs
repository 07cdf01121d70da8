using System;
using System.ComponentModel;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
    /// <summary>
    /// Contract for a sleep timer with a settable duration and remaining time, start, pause and
    /// reset calls, a readable state and change notifications.
    /// </summary>
    public interface ISleepTimerManager : IDisposable
    {
        TimerState TimerState { get; }
        TimeSpan TimerDuration { get; set; }
        TimeSpan TimeRemaining { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        void PauseTimer();
        void ResetTimer();
        void StartTimer();
    }
}
