// The app started on the device stand-in against the server stand-in, as the README's start command does; shared by
// the page tests of each test project (one app a process: the app keeps its services in static state, as on a device).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Device;
using Galaxie.Core.Command;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Stingray.UI.Core.API.Service;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Device.Tests
{
	/// <summary>One app per test run: the app keeps its services in static state, as on a device.</summary>
	public sealed class RunningApp : IDisposable
	{
		public const string Collection = "app";
		public static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
		private readonly WebApplication server;

		public RunningApp() : this(false)
		{
		}

		/// <summary>The app on a tablet's screen (the start command's --tablet) when <paramref name="tablet"/>.</summary>
		internal RunningApp(bool tablet)
		{
			if (tablet)
				Program.Tablet();
			server = global::Server.Program.Create(new[] { "--port=0" }, out var store);
			server.Start();
			Store = store;
			Program.Connect(global::Server.Program.Addresses(server).First(), Path.Combine(Path.GetTempPath(), "device-tests-" + Guid.NewGuid().ToString("N"), "preferences.json"));
			Device = new DeviceHost(Program.PackageName);
			Device.Launch(DeviceHost.FindType(Program.ApplicationTypeName), DeviceHost.FindType(Program.ActivityTypeName));
			HomeShown = Device.RunUntil(() => Device.Screen().Contains("[Settings]"), Wait);
			Settle();
		}

		public DeviceHost Device { get; }

		public global::Server.Store Store { get; }

		public bool HomeShown { get; }

		/// <summary>The screen on one line, for assertion messages.</summary>
		public string ScreenText => string.Join(" | ", Device.Screen());

		/// <summary>Opens a page as the app's own code does, through its command manager, on the UI thread.</summary>
		public void Navigate(Action<ICommandManager> open) => DeviceHost.OnUiThread(() => open(ServiceLocator.GetService<ICommandManager>()));

		/// <summary>Runs the app until the screen shows the line ("text", "[button]", "{field: value}").</summary>
		public bool Shows(string line) => Device.RunUntil(() => Device.Screen().Contains(line), Wait);

		/// <summary>The app's live session on the server (the latest one not ended).</summary>
		public global::Server.Session LiveSession
		{
			get
			{
				lock (Store.Sync)
					return Store.Sessions.Values.Where(s => !s.Ended).OrderBy(s => s.Started).Last();
			}
		}

		/// <summary>
		/// Links the session's account to a TV provider on the server (as a provider's sign-up would), or unlinks it with
		/// null; then the app refreshes its session as it does by itself.
		/// </summary>
		public void LinkToProvider(string operatorId)
		{
			lock (Store.Sync)
				LiveSession.Account.OperatorId = operatorId;
			DeviceHost.OnUiThread(() => ServiceLocator.GetService<Galaxie.Core.Account.IAccountManager>().RefreshSession("test"));
		}

		/// <summary>Waits for the button, lets the page settle and taps it.</summary>
		public void Tap(string text)
		{
			Assert.True(Shows("[" + text + "]"), text + " is not on the screen: " + ScreenText);
			Settle();
			Assert.True(Device.Tap(text), "tap " + text + ": " + ScreenText);
		}

		/// <summary>Runs the app until the condition holds.</summary>
		public bool Until(Func<bool> condition) => Device.RunUntil(condition, Wait);

		/// <summary>Lets the page's transition end before the user taps.</summary>
		public void Settle()
		{
			var settled = DateTime.UtcNow.AddSeconds(1);
			Device.RunUntil(() => DateTime.UtcNow > settled, Wait);
		}

		public void Dispose() => server.StopAsync().Wait();
	}

	[CollectionDefinition(RunningApp.Collection)]
	public sealed class AppCollection : ICollectionFixture<RunningApp>
	{
	}

	/// <summary>The tests share one app, so they run in the order they are written.</summary>
	public sealed class DeclarationOrder : ITestCaseOrderer
	{
		public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
			=> testCases.OrderBy(t => t.TestMethod.Method.ToRuntimeMethod().MetadataToken);
	}
}
