/*
 * Registers the core services as singletons, with three classes each handed out under two
 * interfaces and the event log built by a factory. FavoriteManager, LineupManager and
 * SubscriptionPlanService are registered by class and then forwarded. For example, the lineup
 * manager and the playing-status provider are one object. ILogEvents is assembled when resolved,
 * from the system time provider and the Stingray log event logger.
 */
using Communication.Galaxie;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.ServerLogs.Music;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Core.API.Utils.Time;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The app's core services: queries, profiles, favourites, the lineup, the subscription and grace-period checks, the smart tuner and the server logs.
		/// </summary>
		static partial void RegisterServices(IContainer container)
		{
			container.Register<IRemoteQuery, RemoteQuery>(Scope.Singleton);
			container.Register<IErrorNotifier, ErrorNotifier>(Scope.Singleton);
			container.Register<IAlertMessage, AlertMessage>(Scope.Singleton);
			// Written with its full namespace because Communication.Galaxie.Model is not imported
			// here.
			container.Register<Communication.Galaxie.Model.INetworkTestsSettings, NetworkTestsSettings>(Scope.Singleton);
			container.Register<IProfileManager, ProfileManager>(Scope.Singleton);
			container.Register<FavoriteManager, FavoriteManager>(Scope.Singleton);
			// These lambdas run only when resolved and call back into the container, so they
			// depend on the class registration above them staying in place.
			container.Register<IFavoriteManager>(() => container.GetService<FavoriteManager>(), Scope.Singleton);
			container.Register<IFavoriteListener>(() => container.GetService<FavoriteManager>(), Scope.Singleton);
			container.Register<LineupManager, LineupManager>(Scope.Singleton);
			container.Register<ILineupManager>(() => container.GetService<LineupManager>(), Scope.Singleton);
			container.Register<IPlayingStatusProvider>(() => container.GetService<LineupManager>(), Scope.Singleton);
			container.Register<ILineupController, LineupController>(Scope.Singleton);
			container.Register<SubscriptionPlanService, SubscriptionPlanService>(Scope.Singleton);
			container.Register<ISubscriptionPlanProvider>(() => container.GetService<SubscriptionPlanService>(), Scope.Singleton);
			container.Register<ISubscriptionPlanRepository>(() => container.GetService<SubscriptionPlanService>(), Scope.Singleton);
			container.Register<ISubscriptionFlowManager, SubscriptionFlowManager>(Scope.Singleton);
			container.Register<IGracePeriodHelper, GracePeriodHelper>(Scope.Singleton);
			container.Register<IGracePeriodValidator, GracePeriodValidator>(Scope.Singleton);
			container.Register<IChannelLoader, ChannelLoader>(Scope.Singleton);
			container.Register<ISmartTunerChannelsFetcher, SmartTunerChannelsFetcher>(Scope.Singleton);
			container.Register<ISmartTunerManager, SmartTunerManager>(Scope.Singleton);
			container.Register<IStingrayLogEventLogger, StingrayLogEventLogger>(Scope.Singleton);
			// Both dependencies are fetched from the container inside the lambda, so
			// IStingrayLogEventLogger, registered just above, is resolved and attached before the
			// LogEvents is returned.
			container.Register<ILogEvents>(() =>
			{
				LogEvents logEvents = new LogEvents(container.GetService<ISystemTimeProvider>());
				logEvents.AddLogger(container.GetService<IStingrayLogEventLogger>());
				return logEvents;
			}, Scope.Singleton);
			container.Register<FavoriteManagerListener, FavoriteManagerListener>(Scope.Singleton);
		}
	}
}
