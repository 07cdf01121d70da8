// Stands in for the maker's framework retry helper (Stingray.UI.Network.NetworkRetryCallback): runs a retry action
// later on the UI thread queue, waiting longer after each attempt (doubling up to a cap), and at once when the
// network comes back.
using System;
using Stingray.UI.Threading;

namespace Stingray.UI.Network
{
	public class NetworkRetryCallback : IDisposable
	{
		public const int InitialDelayMillis = 1000;
		public const int MaxDelayMillis = 32000;

		private readonly IUIThreadQueue uiThread;
		private readonly IConnectivityService connectivity;
		private Action pending;
		private int delayMillis = InitialDelayMillis;

		public NetworkRetryCallback(IUIThreadQueue uiThread, IConnectivityService connectivity)
		{
			this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
			this.connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
			this.connectivity.OnConnectivityChanged += OnConnectivityChanged;
		}

		/// <summary>True while a retry is waiting to run.</summary>
		public bool IsActive => pending != null;

		/// <summary>The delay the next StartRetry waits.</summary>
		public int CurrentDelayMillis => delayMillis;

		/// <summary>Schedules <paramref name="retry"/> after the current delay (replacing a waiting one) and doubles the delay.</summary>
		public void StartRetry(Action retry)
		{
			if (retry == null) throw new ArgumentNullException(nameof(retry));
			CancelRetry();
			pending = retry;
			uiThread.PostDelayed(RunPending, delayMillis);
			delayMillis = Math.Min(delayMillis * 2, MaxDelayMillis);
		}

		public void CancelRetry()
		{
			uiThread.Cancel(RunPending);
			pending = null;
		}

		public void ResetDelay()
		{
			delayMillis = InitialDelayMillis;
		}

		public void Dispose()
		{
			CancelRetry();
			connectivity.OnConnectivityChanged -= OnConnectivityChanged;
		}

		private void RunPending()
		{
			var retry = pending;
			pending = null;
			retry?.Invoke();
		}

		private void OnConnectivityChanged(object sender, ConnectivityEventArgs args)
		{
			if (!args.IsConnected || pending == null) return;
			uiThread.Cancel(RunPending);
			uiThread.Post(RunPending);
		}
	}
}
