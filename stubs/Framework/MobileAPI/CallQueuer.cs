// Stands in for the maker's mobile-API batching helper (MobileAPI.Additions.CallQueuer<T>): items are queued and sent
// in batches on a timer, through a retry policy; a failed batch can go back to the front of the queue.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Polly;

namespace MobileAPI.Additions
{
	public class CallQueuer<T> : IDisposable
	{
		private readonly object sync = new object();
		private readonly List<(T Item, Action<Exception> OnCompleted)> queue = new List<(T, Action<Exception>)>();
		private Timer timer;
		private bool sending;
		private bool disposed;

		/// <summary>Time between two sends.</summary>
		public int CallFrequencyMillis { get; set; } = 15000;

		/// <summary>Largest batch handed to <see cref="Call"/>.</summary>
		public int MaxDataToSend { get; set; } = 100;

		/// <summary>Sends one batch; a faulted task is a failed send.</summary>
		public Func<List<T>, Task> Call { get; set; }

		/// <summary>When a batch still fails after the retries, its items go back to the front of the queue.</summary>
		public bool PutBackLogInQueueOnFailure { get; set; } = true;

		public AsyncPolicy RetryPolicy { get; set; }

		public int QueuedCount
		{
			get { lock (sync) return queue.Count; }
		}

		public void AddToQueue(T item)
		{
			AddToQueue(item, null);
		}

		/// <summary>Queues the item; <paramref name="onCompleted"/> gets null once its batch is sent, or the failure.</summary>
		public void AddToQueue(T item, Action<Exception> onCompleted)
		{
			lock (sync)
			{
				if (disposed) return;
				queue.Add((item, onCompleted));
				timer ??= new Timer(_ => _ = SendPendingAsync(), null, CallFrequencyMillis, CallFrequencyMillis);
			}
		}

		/// <summary>Sends one batch now (what the timer does). Does nothing while another send is running.</summary>
		public async Task SendPendingAsync()
		{
			List<(T Item, Action<Exception> OnCompleted)> batch;
			lock (sync)
			{
				if (sending || queue.Count == 0) return;
				sending = true;
				batch = queue.Take(Math.Max(1, MaxDataToSend)).ToList();
				queue.RemoveRange(0, batch.Count);
			}

			Exception failure = null;
			try
			{
				var items = batch.Select(b => b.Item).ToList();
				if (RetryPolicy != null)
					await RetryPolicy.ExecuteAsync(() => Call(items)).ConfigureAwait(false);
				else
					await Call(items).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				failure = e;
				Stingray.UI.Logging.Logs.Warning("CallQueuer<" + typeof(T).Name + "> send failed: " + e.Message, "mobile_api");
			}

			lock (sync)
			{
				sending = false;
				if (failure != null && PutBackLogInQueueOnFailure && !disposed)
					queue.InsertRange(0, batch);
			}
			if (failure == null || !PutBackLogInQueueOnFailure)
				foreach (var entry in batch)
					entry.OnCompleted?.Invoke(failure);
		}

		public void Dispose()
		{
			lock (sync)
			{
				disposed = true;
				timer?.Dispose();
				timer = null;
			}
		}
	}
}
