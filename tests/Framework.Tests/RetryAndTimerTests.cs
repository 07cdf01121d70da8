using System;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Xunit;

namespace Framework.Tests
{
	public class RetryAndTimerTests
	{
		private sealed class FakeClock : ISystemTimeProvider
		{
			public DateTime Current = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			public DateTime Now() => Current;
			public DateTime UtcNow() => Current;
		}

		[Fact]
		public void RetryWaitsLongerEachTime_AndRunsAtOnceWhenTheNetworkReturns()
		{
			var clock = new FakeClock();
			var queue = new UIThreadQueue(clock);
			var network = new ConnectivityService(NetworkConnectionType.None, false);
			var retry = new NetworkRetryCallback(queue, network);
			int runs = 0;

			retry.StartRetry(() => runs++);
			clock.Current = clock.Current.AddMilliseconds(999);
			queue.RunPending();
			Assert.Equal(0, runs);
			clock.Current = clock.Current.AddMilliseconds(1);
			queue.RunPending();
			Assert.Equal(1, runs);
			Assert.False(retry.IsActive);

			retry.StartRetry(() => runs++);
			Assert.Equal(4000, retry.CurrentDelayMillis);
			network.Update(NetworkConnectionType.WiFi, true);
			queue.RunPending();
			Assert.Equal(2, runs);

			retry.ResetDelay();
			retry.StartRetry(() => runs++);
			retry.CancelRetry();
			clock.Current = clock.Current.AddMinutes(1);
			queue.RunPending();
			Assert.Equal(2, runs);
		}

		[Fact]
		public void TimerCountsDownByTheClock_PauseKeepsTheRemainingTime()
		{
			var clock = new FakeClock();
			var queue = new UIThreadQueue(clock);
			ITimer timer = new TimerFactory(queue, clock).CreateTimer();
			timer.TimerDuration = TimeSpan.FromSeconds(3);
			timer.StartTimer();
			clock.Current = clock.Current.AddSeconds(1);
			queue.RunPending();
			timer.PauseTimer();
			Assert.Equal(TimerState.Paused, timer.TimerState);
			Assert.Equal(TimeSpan.FromSeconds(2), timer.TimeRemaining);

			clock.Current = clock.Current.AddMinutes(5);
			queue.RunPending();
			timer.StartTimer();
			for (int i = 0; i < 3; i++)
			{
				clock.Current = clock.Current.AddSeconds(1);
				queue.RunPending();
			}
			Assert.Equal(TimerState.Elapsed, timer.TimerState);
			Assert.Equal(TimeSpan.Zero, timer.TimeRemaining);
		}
	}
}
