/*
 * Registers the remaining app services behind their interfaces as singletons. These include the
 * player service, mix and channel filter managers, menus, timers, shutdown, sharing and music
 * monitoring. The contextual menu view builder alone has no scope.
 */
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
		/// The other services: menus, mixes, channel filters, timers, sharing, the player's helpers.
		/// </summary>
		static partial void RegisterMoreServices(IContainer container)
		{
			container.Register<IAudioQualityManager, AudioQualityManager>(Scope.Singleton);
			container.Register<IChannelFilterManager, ChannelFilterManager>(Scope.Singleton);
			container.Register<IChannelFilterQuery, ChannelFilterQuery>(Scope.Singleton);
			container.Register<IContextualMenuHelper, ContextualMenuHelper>(Scope.Singleton);
			// Without Scope.Singleton this builder gets the container's default lifetime, while
			// the contextual menu helper above it is a singleton.
			container.Register<IContextualMenuViewBuilder, ContextualMenuViewBuilder>();
			container.Register<IMenuService, MenuService>(Scope.Singleton);
			container.Register<IMetaChannelManager, MetaChannelManager>(Scope.Singleton);
			container.Register<IMixManager, MixManager>(Scope.Singleton);
			// The mix manager and its initializer are separate singletons bound to separate
			// interfaces.
			container.Register<IMixManagerInitializer, MixManagerInitializer>(Scope.Singleton);
			container.Register<IMixQuery, MixQuery>(Scope.Singleton);
			container.Register<IPlayOverWiFi, PlayOverWiFi>(Scope.Singleton);
			// PlayerService is bound here only as IPlayerService. Its banner-ads handler
			// recomputes adsPadding from the BannerAdsFeature flag and reapplies the player
			// padding unless the display state is Nothing.
			container.Register<IPlayerService, PlayerService>(Scope.Singleton);
			container.Register<IPrerollLayerManager, PrerollLayerManager>(Scope.Singleton);
			container.Register<IScheduleManager, ScheduleManager>(Scope.Singleton);
			container.Register<IShareMusic, ShareMusic>(Scope.Singleton);
			container.Register<IShutdownManager, ShutdownManager>(Scope.Singleton);
			container.Register<ISleepTimerManager, SleepTimerManager>(Scope.Singleton);
			container.Register<IMusicMonitor, MusicMonitor>(Scope.Singleton);
			container.Register<IMusicStopMonitor, MusicStopMonitor>(Scope.Singleton);
			container.Register<IListeningTimeProvider, ListeningTimeProvider>(Scope.Singleton);
			container.Register<IRemotePlayerManager, RemotePlayerManager>(Scope.Singleton);
			container.Register<IMusicInterruptionManager, MusicInterruptionManager>(Scope.Singleton);
		}
	}
}
