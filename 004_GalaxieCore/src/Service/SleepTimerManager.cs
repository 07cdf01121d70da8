/*
 * Presents one timer taken from the factory as a sleep timer, passing state, durations, start,
 * pause and reset straight through to it.
 */
using System;
using System.ComponentModel;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
    internal class SleepTimerManager : ISleepTimerManager
    {
        private ITimer internalTimer;

        public SleepTimerManager(ITimerFactory timerFactory)
        {
            if (timerFactory == null)
                throw new ArgumentNullException(nameof(timerFactory));
            internalTimer = timerFactory.CreateTimer();
        }

        public TimerState TimerState => internalTimer.TimerState;

        public TimeSpan TimerDuration
        {
            get => internalTimer.TimerDuration;
            set => internalTimer.TimerDuration = value;
        }

        public TimeSpan TimeRemaining
        {
            get => internalTimer.TimeRemaining;
            set => internalTimer.TimeRemaining = value;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are attached to the inner timer itself, so the sender they receive is that
            // timer and not this manager.
            add => internalTimer.PropertyChanged += value;
            remove => internalTimer.PropertyChanged -= value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void PauseTimer()
        {
            internalTimer.PauseTimer();
        }

        public void ResetTimer()
        {
            internalTimer.ResetTimer();
        }

        public void StartTimer()
        {
            internalTimer.StartTimer();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is paused and dropped; any member used after this throws a
                // NullReferenceException because the field is null.
                internalTimer?.PauseTimer();
                internalTimer = null;
            }
        }
    }
}
