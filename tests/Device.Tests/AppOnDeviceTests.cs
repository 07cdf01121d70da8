// The app on the device stand-in (RunningApp): a typed tap moves to the next page (each page change logged on the
// server), the car host browses the app and plays a channel, another package is refused, and the media buttons play
// and stop (and the session's custom actions like and smart tune).
using System.Linq;
using Android.Content;
using Android.Media.Browse;
using com.cyrodor.galaxie.api.proto;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;
using SylaTor.MediaService;
using Xunit;

namespace Device.Tests
{
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "Device.Tests")]
	[Collection(RunningApp.Collection)]
	public class AppOnDeviceTests
	{
		private readonly RunningApp app;

		public AppOnDeviceTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + string.Join(" | ", app.Device.Screen()));
		}

		// Job 49 too: each page change is logged on the server (LogNavigationEvent: from the page left to the page opened).
		[Fact]
		public void TapOnSettingsOpensTheSettingsPageAndBackReturnsHome()
		{
			Assert.True(app.Device.Tap("Settings"));
			Assert.True(app.Device.RunUntil(() => app.Device.Screen().Contains("[Account management]"), RunningApp.Wait));
			app.Device.Back();
			Assert.True(app.Device.RunUntil(() => !app.Device.Screen().Contains("[Account management]") && app.Device.Screen().Contains("[Settings]"), RunningApp.Wait));
			Assert.True(app.Until(() => Logged("Navigate page_home -> page_settings") && Logged("Navigate page_settings -> page_home")), "navigation not logged");
		}

		// Job 43: the car lists the app's tabs, opens Channels and Most popular, and plays a channel it lists.
		[Fact]
		public void CarBrowsesToAChannelAndPlaysIt()
		{
			Assert.Contains(app.Device.CarBrowse(null), i => i.MediaId == "channels" && i.IsBrowsable);
			Assert.Contains(app.Device.CarBrowse("channels"), i => i.MediaId == "channels/MostPopular");
			var channel = app.Device.CarBrowse("channels/MostPopular").First();
			Assert.True(channel.IsPlayable, channel.ToString());
			Assert.True(app.Device.CarPlay(channel.MediaId));
			Assert.True(app.Until(() => Tunes("101") > 0 && app.Device.CarScreen().Contains("(Playing)")), app.Device.CarScreen());
		}

		[Fact]
		public void AnUnknownBrowserIsRefused()
		{
			var connection = new DeviceHost.Connection();
			var browser = new MediaBrowser(new HostContext("org.example.other"), new ComponentName(Program.PackageName, Java.Lang.Class.FromType(typeof(StingrayMediaBrowserService)).Name), connection, null);
			DeviceHost.OnUiThread(browser.Connect);
			Assert.True(app.Device.RunUntil(() => connection.Failed, RunningApp.Wait));
			Assert.False(browser.IsConnected);
		}

		// Job 42: the system's media controls play a media id; the notification's Stop stops it, the headset's play
		// key tunes it again, and the media controls' pause stops it. Jobs 42, 43: for a premium account (linked to a
		// provider) the session's custom actions, the notification's and the car's buttons, like the playing track and
		// smart tune the next channel.
		[Fact]
		public void MediaButtonsPlayAndStopTheChannel()
		{
			app.LinkToProvider("op-summit");
			int tuned = Tunes("201"), lounge = Tunes("202");
			Assert.True(app.Device.MediaControl("play MostPopular|201"));
			Assert.True(app.Shows("Smooth Jazz 201") && app.Until(() => Tunes("201") == tuned + 1), app.ScreenText);
			// The provider has no white logo, so the player's header shows its name.
			Assert.True(app.Until(() => app.Device.Screen().SkipWhile(l => l != "Player").Contains("Summit Fiber")), app.ScreenText);
			Assert.True(app.Until(() => app.Device.TapNotification("Stop")), "no Stop on the notification");
			Assert.True(app.Shows("No channel is tuned."), app.ScreenText);
			Assert.True(app.Device.PressMediaKey("play"));
			Assert.True(app.Until(() => Tunes("201") == tuned + 2 && !app.Device.Screen().Contains("No channel is tuned.")), app.ScreenText);
			string track = null;
			Assert.True(app.Until(() => (track = ServiceLocator.GetService<ILineupManager>().CurrentTrack?.Id) != null && app.Device.MediaControl("action Like")), "no Like action");
			Assert.True(app.Until(() => app.LiveSession.Profile.Likes.Values.Any(l => l.Id == track && l.Status == (int)GLikeStatus.Enum.LIKED)), "no like of " + track);
			Assert.True(app.Until(() => app.Device.MediaControl("action SmartTune")), "no SmartTune action");
			Assert.True(app.Until(() => Tunes("202") == lounge + 1), "no tune session for 202: " + app.ScreenText);
			Assert.True(app.Device.MediaControl("pause"));
			Assert.True(app.Shows("No channel is tuned."), app.ScreenText);
			app.LinkToProvider(null);
		}

		private bool Logged(string navigation)
		{
			lock (app.Store.Sync)
				return app.Store.EventLogs.Contains(navigation);
		}

		private int Tunes(string channelId)
		{
			lock (app.Store.Sync)
				return app.Store.TuneSessions.Values.Count(t => t.ChannelId == channelId);
		}
	}
}
