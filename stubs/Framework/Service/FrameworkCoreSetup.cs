// Stands in for the core part of the maker's framework factory setup: registers this framework's implementations of
// its core services in the app's container (the platform setup calls it; later registrations may replace them).
using Stingray.UI.App;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Stingray.UI.Core.API.Service
{
	public static class FrameworkCoreSetup
	{
		/// <summary>
		/// Singletons: the clock, the file preferences, connectivity and foreground state (also as their concrete types,
		/// for the host to report changes), HTTP clients and timers. The UI thread queue is the platform's (its looper
		/// owns the one <see cref="UIThreadQueue"/>), so the platform setup registers IUIThreadQueue. The app killer is
		/// registered also as its concrete type, for the host to set how the process ends.
		/// </summary>
		public static void Setup(IContainer container)
		{
			container.Register<ISystemTimeProvider, SystemTimeProvider>(Scope.Singleton);
			container.Register<IUserPreference, FileUserPreference>(Scope.Singleton);
			container.Register(() => new ConnectivityService(), Scope.Singleton);
			container.Register<IConnectivityService>(() => container.GetService<ConnectivityService>(), Scope.Singleton);
			container.Register<IHttpClientFactory, HttpClientFactory>(Scope.Singleton);
			container.Register(() => new AppBackgroundManager(), Scope.Singleton);
			container.Register<IAppBackgroundManager>(() => container.GetService<AppBackgroundManager>(), Scope.Singleton);
			container.Register<ITimerFactory, TimerFactory>(Scope.Singleton);
			container.Register(() => new AppKiller(), Scope.Singleton);
			container.Register<IAppKiller>(() => container.GetService<AppKiller>(), Scope.Singleton);
		}
	}
}
