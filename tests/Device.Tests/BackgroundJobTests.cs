// The app's background jobs on the device stand-in (RunningApp): plan and feature watchers, the marketing cloud and
// rating launch count, the sleep timer that stops playback, and the session's sleep and awake as the app leaves the
// screen and comes back. Each test starts and ends on the home page.
using System;
using System.Linq;
using Com.Stingray.Musicnativebindingandroidlib;
using Galaxie.Core.Account;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Rating;
using Xunit;

namespace Device.Tests
{
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "Device.Tests")]
	[Collection(RunningApp.Collection)]
	public class BackgroundJobTests
	{
		private readonly RunningApp app;

		public BackgroundJobTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + app.ScreenText);
		}

		// Job 52: the account's plan changes on the server (linked to a provider: premium); the session refresh brings
		// the premium features, and the home page's feature watcher adds the vibe filters; unlinked, they go again.
		[Fact]
		public void APlanChangeOnTheServerReachesTheHomePagesFeatures()
		{
			Assert.DoesNotContain("[Vibe filters]", app.Device.Screen());
			app.LinkToProvider("op-summit");
			Assert.True(app.Shows("[Vibe filters]"), app.ScreenText);
			Assert.Equal(AccountStatus.Ready, ServiceLocator.GetService<IAccountMonitor>().AccountStatus);
			app.LinkToProvider(null);
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Vibe filters]")), app.ScreenText);
		}

		// Job 53: the home page lets the marketing cloud show its in-app messages and counts a launch for the rating
		// prompt; a log-off stops the messages, and the home page of the new session allows them again.
		[Fact]
		public void TheHomePageAllowsInAppMessagesAndCountsALaunchAgainAfterALogOff()
		{
			var rating = ServiceLocator.GetService<IAppRatingService>();
			Assert.True(app.Until(() => MarketingCloudProxy.InAppMessagingEnabled));
			int launches = rating.GetAppRatingInfo().NumberOfLaunches;
			Assert.True(launches > 0);
			var session = app.LiveSession;
			bool stopped = false;
			app.Navigate(c =>
			{
				ServiceLocator.GetService<IAccountManager>().LogOff().OnAlways += c.GoBackToSplashPage;
				stopped = !MarketingCloudProxy.InAppMessagingEnabled;
			});
			Assert.True(stopped);
			Assert.True(app.Until(() => Renewed(session) && rating.GetAppRatingInfo().NumberOfLaunches == launches + 1), app.ScreenText);
			Assert.True(app.Shows("[Settings]") && app.Until(() => MarketingCloudProxy.InAppMessagingEnabled), app.ScreenText);
		}

		// Job 51: a sleep timer started on its page runs out; the player fades out and stops the channel.
		[Fact]
		public void ASleepTimerThatRunsOutStopsThePlayer()
		{
			app.Tap("Smooth Jazz");
			Assert.True(app.Shows("[Stop]"), app.ScreenText);
			app.Device.Back();
			app.Tap("Settings");
			app.Tap("Sleep timer");
			// A few seconds through the app's timer manager (the page's picker starts at one minute).
			DeviceHost.OnUiThread(() => ServiceLocator.GetService<ISleepTimerManager>().TimerDuration = TimeSpan.FromSeconds(3));
			app.Tap("Start");
			Assert.True(app.Device.RunUntil(() => app.Device.Screen().Contains("No channel is tuned.") && !app.Device.Screen().Contains("[Stop]"), TimeSpan.FromSeconds(60)), app.ScreenText);
			Assert.False(ServiceLocator.GetService<ILineupManager>().IsPlaying);
			app.Device.Back();
			app.Settle();
			app.Device.Back();
			Assert.True(app.Until(() => app.Device.Screen().Contains("[Settings]") && !app.Device.Screen().Contains("[Back]")), app.ScreenText);
		}

		// Job 46: the app leaves the screen (pause, stop): the session sleeps; back after more than two minutes (restart,
		// start, resume), it awakes: the old session is ended on the server and a new one refreshed from it.
		[Fact]
		public void BackAfterTwoMinutesAwayTheAppEndsItsOldSessionAndRefreshesANewOne()
		{
			var session = app.LiveSession;
			app.Device.Leave();
			Assert.True(ServiceLocator.GetService<IAccount>().IsSleeping);
			var away = DateTime.UtcNow.AddSeconds(125);
			app.Device.RunUntil(() => DateTime.UtcNow > away, TimeSpan.FromSeconds(130));
			Assert.False(session.Ended);
			Assert.True(app.Device.Return());
			Assert.True(app.Until(() => Renewed(session) && app.LiveSession.Account == session.Account), app.ScreenText);
			Assert.False(ServiceLocator.GetService<IAccount>().IsSleeping);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
		}

		/// <summary>The session has ended and a later one is live.</summary>
		private bool Renewed(global::Server.Session old)
		{
			lock (app.Store.Sync)
				return old.Ended && app.Store.Sessions.Values.Any(s => !s.Ended && s.Started > old.Started);
		}
	}
}
