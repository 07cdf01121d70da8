using System;
using System.Collections.Generic;
using System.Threading;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Threading;
using Xunit;

namespace Framework.Tests
{
	public class UIThreadQueueTests
	{
		private sealed class FakeClock : ISystemTimeProvider
		{
			public DateTime Current = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			public DateTime Now() => Current.ToLocalTime();
			public DateTime UtcNow() => Current;
		}

		[Fact]
		public void RunsPostedActionsInOrder_DelayedOnesWhenTheClockReachesThem()
		{
			var clock = new FakeClock();
			var queue = new UIThreadQueue(clock);
			var ran = new List<string>();
			queue.PostDelayed(() => ran.Add("late"), 500);
			queue.PostDelayed(() => ran.Add("soon"), 100);
			queue.Post(() => ran.Add("first"));
			queue.Post(() => ran.Add("second"));

			queue.RunPending();
			Assert.Equal(new[] { "first", "second" }, ran);

			clock.Current = clock.Current.AddMilliseconds(100);
			queue.RunPending();
			Assert.Equal(new[] { "first", "second", "soon" }, ran);

			clock.Current = clock.Current.AddMilliseconds(400);
			queue.RunPending();
			Assert.Equal(new[] { "first", "second", "soon", "late" }, ran);
		}

		[Fact]
		public void Cancel_RemovesEveryQueuedRunOfTheMethod()
		{
			var clock = new FakeClock();
			var queue = new UIThreadQueue(clock);
			int count = 0;
			void Tick() => count++;
			queue.Post(Tick);
			queue.PostDelayed(Tick, 10);
			queue.Cancel(Tick);
			clock.Current = clock.Current.AddSeconds(1);
			queue.RunPending();
			Assert.Equal(0, count);
		}

		[Fact]
		public void Call_RunsAtOnceOnTheUIThread_QueuesFromOtherThreads()
		{
			var queue = new UIThreadQueue(new FakeClock());
			var ran = new List<string>();
			queue.Call(() => ran.Add("inline"));
			var worker = new Thread(() => queue.Call(() => ran.Add("from worker")));
			worker.Start();
			worker.Join();
			Assert.Equal(new[] { "inline" }, ran);
			queue.RunPending();
			Assert.Equal(new[] { "inline", "from worker" }, ran);
		}

		[Fact]
		public void ActionsPostedWhileRunning_WaitForTheNextPass()
		{
			var queue = new UIThreadQueue(new FakeClock());
			int runs = 0;
			void Repost() { runs++; queue.Post(Repost); }
			queue.Post(Repost);
			Assert.Equal(1, queue.RunPending());
			Assert.Equal(1, queue.RunPending());
			Assert.Equal(2, runs);
		}
	}
}
