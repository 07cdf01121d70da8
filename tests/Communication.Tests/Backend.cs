using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Communication.AppServer;
using Communication.ErrorLogger;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Communication.Galaxie.TrackRequest;
using Communication.Segment;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using MobileAPI.Model;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Communication.Tests
{
    /// <summary>
    /// The backend stand-in started in this process on a free 127.0.0.1 port, and the client wired
    /// the way the app wires it: the API and error logger host names are sent to the stand-in by
    /// the framework's host map, so the client's own URLs stay as they are.
    /// </summary>
    internal sealed class Backend : IDisposable
    {
        /// <summary>
        /// ApiHost also forms TestServerConfig.ApiBase, so the client's API calls are made to a
        /// name the host map covers.
        /// </summary>
        public const string ApiHost = "vip-api.musicservice.example";
        public const string LoggerHost = "logger-stage.example";
        public const string BatchLogHost = "music-mobile-api-prod.musicservice.example";

        private readonly WebApplication server;
        private readonly CancellationTokenSource loop = new CancellationTokenSource();
        /// <summary>
        /// A GUID in the name gives each instance its own preferences file, so stored session data
        /// does not carry over between runs; Dispose deletes it.
        /// </summary>
        private readonly string preferencesFile = Path.Combine(Path.GetTempPath(), "communication-tests-" + Guid.NewGuid() + ".prefs");

        public Backend()
        {
            // The port comes from the operating system, is passed to the server as "--port=N", and
            // the server is started before the host map points at it.
            var port = FreePort();
            server = global::Server.Program.Create(new[] { "--port=" + port }, out var store);
            server.Start();
            Store = store;
            Environment.SetEnvironmentVariable(HttpClientFactory.HostMapVariable,
                string.Join(";", new[] { ApiHost, LoggerHost, BatchLogHost }.Select(host => host + "=http://127.0.0.1:" + port)));

            var time = new SystemTimeProvider();
            UiThread = new UIThreadQueue(time);
            // As a background thread it does not keep the process alive; the loop runs until
            // Dispose cancels the token.
            new Thread(() => UiThread.RunLoop(loop.Token)) { IsBackground = true }.Start();
            var preferences = new FileUserPreference(preferencesFile);

            var container = new SimpleContainer(new SimpleContainerOptions { ResolveUnregisteredConcreteTypes = true });
            container.Register<IUserPreference>(() => preferences);
            container.Register<ISystemTimeProvider>(() => time);
            // The container is assigned process-wide, so code that resolves through ServiceLocator
            // gets these preferences and this time provider.
            ServiceLocator.Container = container;

            var httpClientFactory = new HttpClientFactory();
            PhoenixLogger = new PhoenixLogger(new ConnectivityService(), UiThread, Config, new ProductionBuild(), new PhoenixLoggerNetStandard(httpClientFactory));
            var communicator = new GalaxieCommunicatorNetStandard(new SimpleParserFactory(container), httpClientFactory, Config, UiThread);
            SegmentLogger = new SegmentLogger(Analytics);
            // The logger, communicator, error recorder and analytics wrapper are built first
            // because SessionManager takes all of them.
            Sessions = new SessionManager(preferences, time, UiThread, Config, PhoenixLogger, new SessionErrorManager(),
                communicator, Errors, new SegmentUserMonitor(SegmentLogger));
            Queries = new QueryMaker(Sessions, Sessions, Config);
            Tracks = new TrackRequestFactory(Sessions, time);
            AppServer = new AppServerFactory(Config, new TestHeaders(), Sessions, PhoenixLogger, new ConnectivityService());
        }

        public global::Server.Store Store { get; }
        public TestServerConfig Config { get; } = new TestServerConfig();
        public UIThreadQueue UiThread { get; }
        public PhoenixLogger PhoenixLogger { get; }
        public RecordingAnalytics Analytics { get; } = new RecordingAnalytics();
        public SegmentLogger SegmentLogger { get; }
        public RecordingErrorNotifier Errors { get; } = new RecordingErrorNotifier();
        public SessionManager Sessions { get; }
        public QueryMaker Queries { get; }
        public TrackRequestFactory Tracks { get; }
        public AppServerFactory AppServer { get; }

        public static async Task<T> Wait<T>(Promise<T, Error> promise)
        {
            // RunContinuationsAsynchronously keeps the test's code after the await from running
            // inside the promise callback, on the thread that settled it.
            var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            promise.OnThen += value => tcs.TrySetResult(value);
            // A failure surfaces as ErrorException, which keeps the client's Error for assertions;
            // the Try calls ignore a second settle.
            promise.OnOtherwise += error => tcs.TrySetException(new ErrorException(error));
            var done = await Task.WhenAny(tcs.Task, Task.Delay(TimeSpan.FromSeconds(20)));
            // If the 20-second delay finishes first, the test fails with a TimeoutException. The
            // delay itself is not cancelled when the promise wins.
            if (done != tcs.Task)
            {
                throw new TimeoutException("The promise did not settle");
            }
            return await tcs.Task;
        }

        public void Dispose()
        {
            loop.Cancel();
            Sessions.Dispose();
            // StopAsync().Wait() blocks until the server has stopped, and only then is the
            // preferences file deleted.
            server.StopAsync().Wait();
            File.Delete(preferencesFile);
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the operating system pick an unused loopback port. The
            // listener is stopped right after reading it, so the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    internal sealed class ErrorException : Exception
    {
        /// <summary>
        /// The message reads "ErrorType: Message", so a failed Wait names the error kind in the
        /// test output.
        /// </summary>
        public ErrorException(Error error) : base(error.ErrorType + ": " + error.Message)
        {
            Error = error;
        }

        public Error Error { get; }
    }

    internal sealed class TestServerConfig : IServerConfig
    {
        /// <summary>
        /// Gives "vip-api.musicservice.example/api/" with no scheme, the form
        /// ServerEnvironmentTests maps to Production.
        /// </summary>
        public string ApiBase => Backend.ApiHost + "/api/";
        public string ApiMMABase => "";
        public string ClientApp => "tests";
        public string ClientVersion => "1.0";
        public bool CustomMMAEnabled => false;
        /// <summary>
        /// A new GUID for each config instance, so each Backend presents a different device;
        /// settable for tests that need a fixed one.
        /// </summary>
        public string DeviceId { get; set; } = Guid.NewGuid().ToString();
        public string DeviceModel => "test-device";
        public string IpAddress => "";
        public string Language => "en";
        public string OsType => "Android";
        public string OsVersion => "14";
        public PlatformType Platform => PlatformType.Android;
        public string Product => "music";
        public string SimCarrier => "";
        /// <summary>
        /// The client reports only "VIBE" as a supported feature.
        /// </summary>
        public IEnumerable<string> SupportedFeatures => new[] { "VIBE" };
    }

    internal sealed class TestHeaders : IAppServerHeaders
    {
        public HeaderInfo HeaderInfo => new HeaderInfo(appBuild: "1", appClientApp: "tests", devicePlatform: "ANDROID");
    }

    internal sealed class RecordingErrorNotifier : IErrorNotifier
    {
        public event Action<Error> OnError;
        public List<Error> Notified { get; } = new List<Error>();

        public void NotifyError(Error error)
        {
            // The error is added to Notified before OnError is raised, so a handler already finds
            // it in the list.
            Notified.Add(error);
            OnError?.Invoke(error);
        }
    }

    /// <summary>
    /// Records what the client hands to the analytics SDK.
    /// </summary>
    internal sealed class RecordingAnalytics : ISegmentLoggerImp
    {
        /// <summary>
        /// Track calls are kept in order with their properties. Alias, Flush, Initialize and Screen
        /// are ignored.
        /// </summary>
        public List<(string Name, List<ISegmentLogProperty> Properties)> Tracked { get; } = new List<(string, List<ISegmentLogProperty>)>();
        public List<string> Identified { get; } = new List<string>();
        public string AppsFlyerId => "";

        public void Alias(string newID) { }
        public void Flush() { }
        public void Identify(string userID, List<ISegmentLogProperty> traits) => Identified.Add(userID);
        public void Initialize(string key, string proxyAddress, bool debugEnabled) { }
        /// <summary>
        /// Reset adds null to Identified, so a list such as ["acc1", null] shows an identify
        /// followed by a reset.
        /// </summary>
        public void Reset() => Identified.Add(null);
        public void Screen(string screenID, List<ISegmentLogProperty> properties) { }
        public void Track(string eventName, List<ISegmentLogProperty> properties) => Tracked.Add((eventName, properties));
    }
}
