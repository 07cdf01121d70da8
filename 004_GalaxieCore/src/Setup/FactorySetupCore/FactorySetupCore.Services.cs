using Communication.Galaxie;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.ServerLogs.Music;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The app's services: queries, favourites, lineup, mixes, subscription checks, timers,
		/// logging. AppCreator starts the background ones.
		/// </summary>
		static partial void RegisterServices(IContainer container)
		{
			container.Register<IRemoteQuery, RemoteQuery>(Scope.Singleton);
			container.Register<IErrorNotifier, ErrorNotifier>(Scope.Singleton);
			container.Register<IAlertMessage, AlertMessage>(Scope.Singleton);
			container.Register<IProfileManager, ProfileManager>(Scope.Singleton);

			container.Register<FavoriteManager, FavoriteManager>(Scope.Singleton);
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

			container.Register<IAudioQualityManager, AudioQualityManager>(Scope.Singleton);
			container.Register<IChannelFilterManager, ChannelFilterManager>(Scope.Singleton);
			container.Register<IChannelFilterQuery, ChannelFilterQuery>(Scope.Singleton);
			container.Register<IChannelLoader, ChannelLoader>(Scope.Singleton);
			container.Register<IContextualMenuHelper, ContextualMenuHelper>(Scope.Singleton);
			container.Register<IContextualMenuViewBuilder, ContextualMenuViewBuilder>();
			container.Register<IMenuService, MenuService>(Scope.Singleton);
			container.Register<IMetaChannelManager, MetaChannelManager>(Scope.Singleton);
			container.Register<IMixManager, MixManager>(Scope.Singleton);
			container.Register<IMixManagerInitializer, MixManagerInitializer>(Scope.Singleton);
			container.Register<IMixQuery, MixQuery>(Scope.Singleton);
			container.Register<IPlayOverWiFi, PlayOverWiFi>(Scope.Singleton);
			container.Register<IPlayerService, PlayerService>(Scope.Singleton);
			container.Register<IPrerollLayerManager, PrerollLayerManager>(Scope.Singleton);
			container.Register<IScheduleManager, ScheduleManager>(Scope.Singleton);
			container.Register<IShareMusic, ShareMusic>(Scope.Singleton);
			container.Register<IShutdownManager, ShutdownManager>(Scope.Singleton);
			container.Register<ISleepTimerManager, SleepTimerManager>(Scope.Singleton);
			container.Register<ISmartTunerChannelsFetcher, SmartTunerChannelsFetcher>(Scope.Singleton);
			container.Register<ISmartTunerManager, SmartTunerManager>(Scope.Singleton);
			container.Register<IStingrayLogEventLogger, StingrayLogEventLogger>(Scope.Singleton);
			container.Register<ILogEvents, LogEvents>(Scope.Singleton);

			container.Register<IMusicMonitor, MusicMonitor>(Scope.Singleton);
			container.Register<IMusicStopMonitor, MusicStopMonitor>(Scope.Singleton);
			container.Register<IListeningTimeProvider, ListeningTimeProvider>(Scope.Singleton);
			container.Register<IRemotePlayerManager, RemotePlayerManager>(Scope.Singleton);
			container.Register<IMusicInterruptionManager, MusicInterruptionManager>(Scope.Singleton);

			// Started once by AppCreator and kept for the app's lifetime.
			container.Register<GalaxieUI, GalaxieUI>(Scope.Singleton);
			container.Register<ErrorManager, ErrorManager>(Scope.Singleton);
			container.Register<GenreManager, GenreManager>(Scope.Singleton);
			container.Register<PseudoManager, PseudoManager>(Scope.Singleton);
			container.Register<MarketingCloudHelper, MarketingCloudHelper>(Scope.Singleton);
			container.Register<AppRatingPointsManager, AppRatingPointsManager>(Scope.Singleton);
			container.Register<FavoriteManagerListener, FavoriteManagerListener>(Scope.Singleton);
			container.Register<MusicLogManager, MusicLogManager>(Scope.Singleton);
		}
	}
}
