using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Galaxie.Core.utilities;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Device;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Communication.Segment.SegmentLogs;

// Each CoreApp points the API host name at its own server through a process-wide setting, so
// tests that start one must not run at the same time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Core.Tests
{
	/// <summary>
	/// The core wired as the app wires it (FactorySetupCore, then the framework setup), talking to
	/// the backend stand-in started in this process; the API host name is sent there by the
	/// framework's host map. Only the device's edges (analytics SDK, marketing cloud, device id,
	/// SIM, dialogs) are replaced by recorders.
	/// </summary>
	internal sealed class CoreApp : IDisposable
	{
		public const string ApiHost = "vip-api.musicservice.example";

		private readonly CancellationTokenSource loop = new CancellationTokenSource();
		private readonly string preferencesFile = Path.Combine(Path.GetTempPath(), "core-tests-" + Guid.NewGuid() + ".prefs");
		private readonly WebApplication server;

		public CoreApp()
		{
			var port = FreePort();
			server = global::Server.Program.Create(new[] { "--port=" + port }, out var store);
			server.Start();
			Store = store;
			Environment.SetEnvironmentVariable(HttpClientFactory.HostMapVariable, ApiHost + "=http://127.0.0.1:" + port);

			Container = new SimpleContainer(new SimpleContainerOptions { AllowOverriding = true, ResolveUnregisteredConcreteTypes = true });
			var appParams = new AppParamsProvider { ApplicationVersion = "1.0", ClientApp = "MUSIC_MOBILE", Product = "MUSIC", OsType = "Android",
				OsVersion = "14", DeviceModel = "test", LanguageCode = "en", Platform = PlatformType.Android };
			FactorySetupCore.Setup(Container, new ProductionBuild { IsProductionBuild = true }, appParams);
			FrameworkCoreSetup.Setup(Container);

			var preferences = new FileUserPreference(preferencesFile);
			Container.Register<IUserPreference>(() => preferences, Scope.Singleton);
			Container.Register<IDeviceId>(() => new TestDevice(), Scope.Singleton);
			Container.Register<ISimInfo>(() => new TestDevice(), Scope.Singleton);
			Container.Register<ISegmentLoggerImp>(() => new TestAnalytics(), Scope.Singleton);
			Container.Register<IMarketingCloudUtils>(() => new TestMarketingCloud(), Scope.Singleton);
			Container.Register<ILimitedFeatureDialog>(() => Dialogs, Scope.Singleton);
			// No cast receiver here (the Android part registers the cast helper): the player skips on the phone.
			Container.Register<Galaxie.Core.Chromecast.IChromecastController>(
				() => System.Reflection.DispatchProxy.Create<Galaxie.Core.Chromecast.IChromecastController, CoreServiceTests.NoCommands>(), Scope.Singleton);

			UiThread = new UIThreadQueue(Container.GetService<ISystemTimeProvider>());
			Container.Register<IUIThreadQueue>(() => UiThread, Scope.Singleton);
			new Thread(() => UiThread.RunLoop(loop.Token)) { IsBackground = true }.Start();

			// Started as AppCreator starts it: it keeps the "My channels" list the likes update.
			Container.GetService<PseudoManager>();
		}

		public SimpleContainer Container { get; }
		public global::Server.Store Store { get; }
		public UIThreadQueue UiThread { get; }
		public RecordingDialogs Dialogs { get; } = new RecordingDialogs();

		public T Get<T>() => Container.GetService<T>();

		public void StopServer() => server.StopAsync().Wait();

		/// <summary>
		/// The test puts the tracks in the lineup itself, so no track fetcher refills or resets it.
		/// </summary>
		public void FillLineupByHand()
		{
			Container.Register<ILineupController>(() => new HandFilledLineup(), Scope.Singleton);
		}

		/// <summary>
		/// Runs on the app's UI thread, as the app's code expects.
		/// </summary>
		public Task<T> OnUi<T>(Func<Task<T>> action)
		{
			var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
			UiThread.Post(async () =>
			{
				try { tcs.TrySetResult(await action()); }
				catch (Exception e) { tcs.TrySetException(e); }
			});
			return tcs.Task;
		}

		public static async Task<T> Wait<T>(Promise<T, Error> promise)
		{
			var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
			promise.OnThen += value => tcs.TrySetResult(value);
			promise.OnOtherwise += error => tcs.TrySetException(new Exception(error.ErrorType + ": " + error.Message));
			if (await Task.WhenAny(tcs.Task, Task.Delay(TimeSpan.FromSeconds(20))) != tcs.Task)
				throw new TimeoutException("The promise did not settle");
			return await tcs.Task;
		}

		public void Dispose()
		{
			loop.Cancel();
			server.StopAsync().Wait();
			File.Delete(preferencesFile);
		}

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}

	internal sealed class TestDevice : IDeviceId, ISimInfo
	{
		private static readonly string Id = Guid.NewGuid().ToString("N");
		public string GetId() => Id;
		public string SimCarrier => "";
	}

	internal sealed class TestAnalytics : ISegmentLoggerImp
	{
		public string AppsFlyerId => "";
		public void Alias(string newID) { }
		public void Flush() { }
		public void Identify(string userID, List<ISegmentLogProperty> traits) { }
		public void Initialize(string key, string proxyAddress, bool debugEnabled) { }
		public void Reset() { }
		public void Screen(string screenID, List<ISegmentLogProperty> properties) { }
		public void Track(string eventName, List<ISegmentLogProperty> properties) { }
	}

	internal sealed class TestMarketingCloud : IMarketingCloudUtils
	{
		public void EnableInAppMessaging(bool isEnabled) { }
		public string GetMarketingCloudDeviceId() => "";
		public Task<bool> SetContactKey(string contactKey) => Task.FromResult(true);
	}

	internal sealed class HandFilledLineup : ILineupController
	{
		public event EventHandler<Error> OnError { add { } remove { } }
		public void Dispose() { }
	}

	internal sealed class RecordingDialogs : ILimitedFeatureDialog
	{
		public List<LimitedFreeFeatureType> Shown { get; } = new List<LimitedFreeFeatureType>();
		public void ShowFreeFeatureDialog(LimitedFreeFeatureType type) => Shown.Add(type);
		public void ShowPaidFeatureDialog(LimitedPaidFeatureType type) { }
	}
}
