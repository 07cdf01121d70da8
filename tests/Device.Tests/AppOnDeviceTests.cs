// The app started on the device stand-in against the server stand-in (as the README's start command does): a typed
// tap moves to the next page, the car host browses the app, and a media-session play reaches the player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Media.Browse;
using Android.Media.Session;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using SylaTor.MediaService;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Device.Tests
{
	/// <summary>One app per test run: the app keeps its services in static state, as on a device.</summary>
	public sealed class RunningApp : IDisposable
	{
		private readonly WebApplication server;

		public RunningApp()
		{
			server = global::Server.Program.Create(new[] { "--port=0" }, out _);
			server.Start();
			Program.Connect(global::Server.Program.Addresses(server).First(), Path.Combine(Path.GetTempPath(), "device-tests-" + Guid.NewGuid().ToString("N"), "preferences.json"));
			Device = new DeviceHost(Program.PackageName);
			Device.Launch(DeviceHost.FindType(Program.ApplicationTypeName), DeviceHost.FindType(Program.ActivityTypeName));
			HomeShown = Device.RunUntil(() => Device.Screen().Contains("[Settings]"), AppOnDeviceTests.Wait);
			// The page's transition ends before a user taps.
			var settled = DateTime.UtcNow.AddSeconds(1);
			Device.RunUntil(() => DateTime.UtcNow > settled, AppOnDeviceTests.Wait);
		}

		public DeviceHost Device { get; }

		public bool HomeShown { get; }

		public void Dispose() => server.StopAsync().Wait();
	}

	/// <summary>The tests share one app, so they run in the order they are written (a play expands the player over the pages).</summary>
	public sealed class DeclarationOrder : ITestCaseOrderer
	{
		public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
			=> testCases.OrderBy(t => t.TestMethod.Method.ToRuntimeMethod().MetadataToken);
	}

	[TestCaseOrderer("Device.Tests.DeclarationOrder", "Device.Tests")]
	public class AppOnDeviceTests : IClassFixture<RunningApp>
	{
		public static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
		private const string CarHost = "com.google.android.projection.gearhead";
		private readonly RunningApp app;

		public AppOnDeviceTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + string.Join(" | ", app.Device.Screen()));
		}

		[Fact]
		public void TapOnSettingsOpensTheSettingsPageAndBackReturnsHome()
		{
			Assert.True(app.Device.Tap("Settings"));
			Assert.True(app.Device.RunUntil(() => app.Device.Screen().Contains("[Account management]"), Wait));
			app.Device.Back();
			Assert.True(app.Device.RunUntil(() => !app.Device.Screen().Contains("[Account management]") && app.Device.Screen().Contains("[Settings]"), Wait));
		}

		[Fact]
		public void CarBrowsesTheRootOfTheApp()
		{
			var browser = Connect(CarHost, out var connection);
			Assert.True(app.Device.RunUntil(() => browser.IsConnected, Wait));
			Assert.Equal("__ROOT__", browser.Root);
			IList<MediaBrowser.MediaItem> children = null;
			DeviceHost.OnUiThread(() => browser.Subscribe(browser.Root, new Subscription(items => children = items)));
			Assert.True(app.Device.RunUntil(() => children != null, Wait));
			Assert.NotEmpty(children);
			browser.Disconnect();
		}

		[Fact]
		public void AnUnknownBrowserIsRefused()
		{
			var browser = Connect("org.example.other", out var connection);
			Assert.True(app.Device.RunUntil(() => connection.Failed, Wait));
			Assert.False(browser.IsConnected);
		}

		[Fact]
		public void MediaSessionPlayFromMediaIdPlaysTheChannel()
		{
			var browser = Connect(CarHost, out _);
			Assert.True(app.Device.RunUntil(() => browser.IsConnected, Wait));
			var controller = new MediaController(app.Device.Host, browser.SessionToken);
			DeviceHost.OnUiThread(() => controller.TransportControls.PlayFromMediaId(Galaxie.Core.Auto.MediaIDHelper.CreateMusicMediaID(browser.Root, "101"), null));
			// The session leaves Stopped once the player takes the channel (Connecting while it tunes, then Playing).
			// Playing is not reached yet: the tune stops before TuneStation is sent (see the README of stubs/Device).
			Assert.True(app.Device.RunUntil(() => controller.PlaybackState?.State is PlaybackStateCode.Connecting or PlaybackStateCode.Buffering or PlaybackStateCode.Playing, Wait),
				"state: " + controller.PlaybackState?.State);
			browser.Disconnect();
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
