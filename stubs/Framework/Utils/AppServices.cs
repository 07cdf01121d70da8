// Stands in for small services of the maker's framework (Stingray.UI.Utils: IAppBackgroundManager, BusyTracker,
// ITimer/ITimerFactory/TimerState): the app's foreground state as the host reports it, a count of running promises,
// and countdown timers that tick on the UI thread queue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Threading;

namespace Stingray.UI.Utils
{
	public interface IAppBackgroundManager
	{
		bool IsInBackground { get; }

		/// <summary>Gets the new IsInBackground value.</summary>
		event EventHandler<bool> IsInBackgroundChanged;
	}

	/// <summary>Foreground/background as the host (activity lifecycle) reports it through <see cref="SetIsInBackground"/>.</summary>
	public class AppBackgroundManager : IAppBackgroundManager
	{
		public bool IsInBackground { get; private set; }
		public event EventHandler<bool> IsInBackgroundChanged;

		public void SetIsInBackground(bool inBackground)
		{
			if (IsInBackground == inBackground) return;
			IsInBackground = inBackground;
			IsInBackgroundChanged?.Invoke(this, inBackground);
		}
	}

	/// <summary>Keeps the promises in progress; busy while any is held.</summary>
	public class BusyTracker : IDisposable
	{
		private readonly List<IPromise> busy = new List<IPromise>();

		public bool IsBusy
		{
			get { lock (busy) return busy.Count > 0; }
		}

		public void AddToBusyStack(IPromise promise)
		{
			lock (busy) busy.Add(promise);
		}

		public void RemoveFromBusyStack(IPromise promise)
		{
			lock (busy) busy.Remove(promise);
		}

		public void Dispose()
		{
			lock (busy) busy.Clear();
		}
	}

	/// <summary>
	/// The states as the app reads them (SleepTimerController shows Start and opens the picker in Running, Pause and
	/// Cancel and no picker in Expired; AudioController and ShutdownManager act on Triggered / Elapsed): Idle (Off,
	/// Stopped) has no time set, Running has a time set and waits to be started, Expired counts down, Paused, and
	/// Elapsed (Triggered) is the end of the countdown.
	/// </summary>
	public enum TimerState
	{
		Idle,
		Off = Idle,
		Stopped = Idle,
		Running,
		Paused,
		Expired,
		Elapsed,
		Triggered = Elapsed,
	}

	/// <summary>
	/// A countdown: a time set makes it Running (ready); StartTimer counts TimeRemaining down from TimerDuration (or
	/// from where it was paused) in the Expired state; a time set while it counts replaces the countdown; at zero the
	/// state becomes Elapsed. Changes are reported through PropertyChanged (TimerState, TimeRemaining, TimerDuration).
	/// </summary>
	public interface ITimer : INotifyPropertyChanged, IDisposable
	{
		TimerState TimerState { get; }
		TimeSpan TimerDuration { get; set; }
		TimeSpan TimeRemaining { get; set; }
		void StartTimer();
		void PauseTimer();
		void ResetTimer();
	}

	public interface ITimerFactory
	{
		ITimer CreateTimer();
	}

	public class TimerFactory : ITimerFactory
	{
		private readonly IUIThreadQueue uiThread;
		private readonly ISystemTimeProvider clock;

		public TimerFactory(IUIThreadQueue uiThread, ISystemTimeProvider clock)
		{
			this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
			this.clock = clock ?? throw new ArgumentNullException(nameof(clock));
		}

		public ITimer CreateTimer() => new QueueTimer(uiThread, clock);
	}

	/// <summary>Ticks once a second on the UI thread queue, reading the clock so late ticks do not drift.</summary>
	public class QueueTimer : NotifyProperty, ITimer
	{
		private const int TickMillis = 1000;
		private readonly IUIThreadQueue uiThread;
		private readonly ISystemTimeProvider clock;
		private TimerState timerState = TimerState.Idle;
		private TimeSpan timerDuration;
		private TimeSpan timeRemaining;
		private DateTime endsAt;

		public QueueTimer(IUIThreadQueue uiThread, ISystemTimeProvider clock)
		{
			this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
			this.clock = clock ?? throw new ArgumentNullException(nameof(clock));
		}

		public TimerState TimerState
		{
			get => timerState;
			private set => SetProperty(ref timerState, value);
		}

		public TimeSpan TimerDuration
		{
			get => timerDuration;
			set
			{
				SetProperty(ref timerDuration, value);
				TimeRemaining = value;
				if (TimerState == TimerState.Idle || TimerState == TimerState.Running || TimerState == TimerState.Elapsed)
					TimerState = value > TimeSpan.Zero ? TimerState.Running : TimerState.Idle;
			}
		}

		public TimeSpan TimeRemaining
		{
			get => timeRemaining;
			set
			{
				SetProperty(ref timeRemaining, value < TimeSpan.Zero ? TimeSpan.Zero : value);
				if (TimerState == TimerState.Expired)
					endsAt = clock.UtcNow() + timeRemaining;
			}
		}

		public void StartTimer()
		{
			if (TimerState == TimerState.Expired) return;
			if (TimerState == TimerState.Elapsed || timeRemaining <= TimeSpan.Zero)
				TimeRemaining = TimerDuration;
			endsAt = clock.UtcNow() + timeRemaining;
			TimerState = TimerState.Expired;
			uiThread.Cancel(Tick);
			uiThread.PostDelayed(Tick, NextTickMillis());
		}

		public void PauseTimer()
		{
			if (TimerState != TimerState.Expired) return;
			uiThread.Cancel(Tick);
			TimeRemaining = endsAt - clock.UtcNow();
			TimerState = TimerState.Paused;
		}

		public void ResetTimer()
		{
			uiThread.Cancel(Tick);
			TimeRemaining = TimerDuration;
			TimerState = TimerState.Idle;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				uiThread.Cancel(Tick);
			base.Dispose(disposing);
		}

		private long NextTickMillis()
		{
			long left = (long)timeRemaining.TotalMilliseconds;
			return Math.Max(0, Math.Min(TickMillis, left));
		}

		private void Tick()
		{
			if (TimerState != TimerState.Expired) return;
			var left = endsAt - clock.UtcNow();
			if (left <= TimeSpan.Zero)
			{
				TimeRemaining = TimeSpan.Zero;
				TimerState = TimerState.Elapsed;
				return;
			}
			timeRemaining = left;
			NotifyPropertyChanged(nameof(TimeRemaining));
			uiThread.PostDelayed(Tick, NextTickMillis());
		}
	}
}
