using System.Collections.Generic;
using Stingray.UI.Utils;
using Xunit;

namespace Framework.Tests
{
	public class PromiseTests
	{
		[Fact]
		public void ResolvesOnce_FirstOutcomeStands()
		{
			var promise = new Promise<string, int>();
			var seen = new List<string>();
			promise.OnThen += value => seen.Add("then:" + value);
			promise.OnOtherwise += error => seen.Add("otherwise:" + error);
			promise.OnAlways += () => seen.Add("always");

			promise.Fulfill("a");
			promise.Fulfill("b");
			promise.Fail(7);

			Assert.Equal(new[] { "then:a", "always" }, seen);
			Assert.True(promise.IsResolved());
		}

		[Fact]
		public void HandlersAddedAfterCompletionRun_OnlyForTheOutcome()
		{
			var promise = new Promise<string, int>();
			promise.Fail(3);
			var seen = new List<string>();
			promise.OnThen += value => seen.Add("then");
			promise.OnOtherwise += error => seen.Add("otherwise:" + error);
			promise.OnAlways += () => seen.Add("always");

			Assert.Equal(new[] { "otherwise:3", "always" }, seen);
		}

		[Fact]
		public void ChainResultTo_ForwardsResultAndError()
		{
			var source = new Promise<string, int>();
			var target = new Promise<string, int>();
			string result = null;
			target.OnThen += value => result = value;
			source.ChainResultTo(target);
			Assert.False(target.IsResolved());
			source.Fulfill("x");
			Assert.Equal("x", result);

			var failing = new Promise<string, int>();
			var failTarget = new Promise<string, int>();
			int error = 0;
			failTarget.OnOtherwise += e => error = e;
			failing.Fail(42);
			failing.ChainResultTo(failTarget);
			Assert.Equal(42, error);
		}

		[Fact]
		public void ChainResultTo_CastsToTheTargetsResultType()
		{
			var general = new Promise<object, int>();
			var specific = new Promise<string, int>();
			string result = null;
			specific.OnThen += value => result = value;
			general.ChainResultTo(specific);
			general.Fulfill("session");
			Assert.Equal("session", result);

			var wrong = new Promise<object, int>();
			wrong.ChainResultTo(new Promise<string, int>());
			Assert.Throws<System.InvalidCastException>(() => wrong.Fulfill(12));
		}

		[Fact]
		public void FluentThenOtherwise_RunTheMatchingBranch()
		{
			var promise = new Promise<StingrayVoid, string>();
			string seen = null;
			promise.Then(_ => seen = "then").Otherwise(e => seen = "otherwise:" + e);
			promise.Fail("boom");
			Assert.Equal("otherwise:boom", seen);
		}

		[Fact]
		public void Cancel_DropsHandlersAndLaterOutcome()
		{
			var promise = new Promise<string, int>();
			bool ran = false;
			promise.OnThen += _ => ran = true;
			promise.OnAlways += () => ran = true;
			promise.Cancel();
			promise.Fulfill("late");
			promise.OnThen += _ => ran = true;

			Assert.False(ran);
			Assert.True(promise.IsResolved());
		}
	}
}
