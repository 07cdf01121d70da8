// Stands in for the maker's framework UI thread queue (Stingray.UI.Threading.IUIThreadQueue) and the Android main
// looper behind it: one queue of actions, run in order by the host's loop, delayed ones when the clock reaches them.
using System;
using System.Collections.Generic;
using System.Threading;
using Stingray.UI.Core.API.Utils.Time;

namespace Stingray.UI.Threading
{
	public interface IUIThreadQueue
	{
		/// <summary>Runs the action now when called on the UI thread, otherwise queues it.</summary>
		void Call(Action action);

		/// <summary>Queues the action behind those already queued.</summary>
		void Post(Action action);

		/// <summary>Queues the action to run once <paramref name="delayMillis"/> have passed.</summary>
		void PostDelayed(Action action, long delayMillis);

		/// <summary>Removes every queued run of the action (same delegate target and method).</summary>
		void Cancel(Action action);
	}

	/// <summary>
	/// The single UI queue. The host (the Android stand-in) drives it with <see cref="RunPending"/> or
	/// <see cref="RunLoop"/>; the thread that runs it is the UI thread (the creating thread until then).
	/// </summary>
	public class UIThreadQueue : IUIThreadQueue
	{
		private sealed class Entry
		{
			public Action Action;
			public DateTime Due;
			public long Sequence;
		}

		private readonly ISystemTimeProvider clock;
		private readonly List<Entry> entries = new List<Entry>();
		private readonly object sync = new object();
		private long nextSequence;
		private int uiThreadId;

		public UIThreadQueue(ISystemTimeProvider clock)
		{
			this.clock = clock ?? new SystemTimeProvider();
			uiThreadId = Environment.CurrentManagedThreadId;
		}

		public UIThreadQueue() : this(null)
		{
		}

		public bool IsUIThread => Environment.CurrentManagedThreadId == uiThreadId;

		/// <summary>Number of actions waiting (due or not).</summary>
		public int PendingCount
		{
			get { lock (sync) return entries.Count; }
		}

		public void Call(Action action)
		{
			if (action == null) throw new ArgumentNullException(nameof(action));
			if (IsUIThread)
				action();
			else
				Post(action);
		}

		public void Post(Action action)
		{
			Enqueue(action, 0);
		}

		public void PostDelayed(Action action, long delayMillis)
		{
			Enqueue(action, Math.Max(0, delayMillis));
		}

		public void Cancel(Action action)
		{
			if (action == null) return;
			lock (sync)
				entries.RemoveAll(e => e.Action.Equals(action));
		}

		/// <summary>
		/// Runs, on the calling thread, every action already queued whose time has come, in time then posting order.
		/// Actions queued while running wait for the next call. Returns how many ran.
		/// </summary>
		public int RunPending()
		{
			uiThreadId = Environment.CurrentManagedThreadId;
			long lastSequence;
			lock (sync) lastSequence = nextSequence;
			int count = 0;
			while (true)
			{
				Entry next = null;
				lock (sync)
				{
					DateTime now = clock.UtcNow();
					foreach (var entry in entries)
					{
						if (entry.Sequence < lastSequence && entry.Due <= now)
						{
							next = entry;
							break;
						}
					}
					if (next == null) return count;
					entries.Remove(next);
				}
				next.Action();
				count++;
			}
		}

		/// <summary>Time until the next queued action is due (zero if one is due), or null when nothing is queued.</summary>
		public TimeSpan? TimeUntilNext()
		{
			lock (sync)
			{
				if (entries.Count == 0) return null;
				DateTime due = DateTime.MaxValue;
				foreach (var entry in entries)
					if (entry.Due < due) due = entry.Due;
				var wait = due - clock.UtcNow();
				return wait < TimeSpan.Zero ? TimeSpan.Zero : wait;
			}
		}

		/// <summary>The host's loop: runs the queue on the calling thread until cancelled, sleeping while nothing is due.</summary>
		public void RunLoop(CancellationToken cancellation)
		{
			while (!cancellation.IsCancellationRequested)
			{
				RunPending();
				lock (sync)
				{
					var wait = TimeUntilNext() ?? TimeSpan.FromMilliseconds(100);
					if (wait > TimeSpan.FromMilliseconds(100)) wait = TimeSpan.FromMilliseconds(100);
					if (wait > TimeSpan.Zero)
						Monitor.Wait(sync, wait);
				}
			}
		}

		private void Enqueue(Action action, long delayMillis)
		{
			if (action == null) throw new ArgumentNullException(nameof(action));
			lock (sync)
			{
				var entry = new Entry
				{
					Action = action,
					Due = clock.UtcNow().AddMilliseconds(delayMillis),
					Sequence = nextSequence++,
				};
				// Kept sorted by due time; equal times keep posting order.
				int index = entries.Count;
				while (index > 0 && entries[index - 1].Due > entry.Due)
					index--;
				entries.Insert(index, entry);
				Monitor.PulseAll(sync);
			}
		}
	}
}
