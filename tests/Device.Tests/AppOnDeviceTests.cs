// The app on the device stand-in (RunningApp): a typed tap moves to the next page (each page change logged on the
// server), the car host browses the app, and a media-session play reaches the player.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Media.Browse;
using Android.Media.Session;
using SylaTor.MediaService;
using Xunit;

namespace Device.Tests
{
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "Device.Tests")]
	[Collection(RunningApp.Collection)]
	public class AppOnDeviceTests
	{
		private const string CarHost = "com.google.android.projection.gearhead";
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

		[Fact]
		public void CarBrowsesTheRootOfTheApp()
		{
			var browser = Connect(CarHost, out var connection);
			Assert.True(app.Device.RunUntil(() => browser.IsConnected, RunningApp.Wait));
			Assert.Equal("__ROOT__", browser.Root);
			IList<MediaBrowser.MediaItem> children = null;
			DeviceHost.OnUiThread(() => browser.Subscribe(browser.Root, new Subscription(items => children = items)));
			Assert.True(app.Device.RunUntil(() => children != null, RunningApp.Wait));
			Assert.NotEmpty(children);
			browser.Disconnect();
		}

		[Fact]
		public void AnUnknownBrowserIsRefused()
		{
			var browser = Connect("org.example.other", out var connection);
			Assert.True(app.Device.RunUntil(() => connection.Failed, RunningApp.Wait));
			Assert.False(browser.IsConnected);
		}

		[Fact]
		public void MediaSessionPlayFromMediaIdPlaysTheChannel()
		{
			var browser = Connect(CarHost, out _);
			Assert.True(app.Device.RunUntil(() => browser.IsConnected, RunningApp.Wait));
			var controller = new MediaController(app.Device.Host, browser.SessionToken);
			DeviceHost.OnUiThread(() => controller.TransportControls.PlayFromMediaId(Galaxie.Core.Auto.MediaIDHelper.CreateMusicMediaID(browser.Root, "101"), null));
			// The session leaves Stopped once the player takes the channel (Connecting while it tunes), then plays it.
			Assert.True(app.Device.RunUntil(() => controller.PlaybackState?.State is PlaybackStateCode.Playing, RunningApp.Wait),
				"state: " + controller.PlaybackState?.State);
			browser.Disconnect();
		}

		private bool Logged(string navigation)
		{
			lock (app.Store.Sync)
				return app.Store.EventLogs.Contains(navigation);
		}

		private MediaBrowser Connect(string clientPackage, out Connection connection)
		{
			var client = new HostContext(clientPackage);
			connection = new Connection();
			var browser = new MediaBrowser(client, new ComponentName(Program.PackageName, Java.Lang.Class.FromType(typeof(StingrayMediaBrowserService)).Name), connection, null);
			DeviceHost.OnUiThread(browser.Connect);
			return browser;
		}

		public sealed class Connection : MediaBrowser.ConnectionCallback
		{
			public bool Failed { get; private set; }

			public override void OnConnectionFailed() => Failed = true;
		}

		private sealed class Subscription : MediaBrowser.SubscriptionCallback
		{
			private readonly Action<IList<MediaBrowser.MediaItem>> loaded;

			public Subscription(Action<IList<MediaBrowser.MediaItem>> loaded)
			{
				this.loaded = loaded;
			}

			public override void OnChildrenLoaded(string parentId, IList<MediaBrowser.MediaItem> children) => loaded(children);
		}
	}
}
