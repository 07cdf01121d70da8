using Communication.Galaxie;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	/// <summary>
	/// The core's composition root, called by the app's factory setup before the platform
	/// registrations (which may replace these). Each area registers in its own part so that one
	/// area can be left out without losing the others. Services that keep state are singletons;
	/// when one class serves several interfaces, they all resolve to the same instance.
	/// </summary>
	public static partial class FactorySetupCore
	{
		public static void Setup(IContainer container, IProductionBuild productionBuild, IAppParamsProvider appParams)
		{
			container.Register<IProductionBuild>(() => productionBuild, Scope.Singleton);
			container.Register<IAppParamsProvider>(() => appParams, Scope.Singleton);

			RegisterCommunication(container);
			RegisterData(container);
			RegisterParsers(container);
			RegisterAccount(container);
			RegisterAccountManager(container);
			RegisterServices(container);
			RegisterMoreServices(container);
			RegisterBackgroundServices(container);
			RegisterSession(container);
			RegisterSettings(container);
			RegisterNavigation(container);
			RegisterCommands(container);
			RegisterPlayer(container);
			RegisterPlayerCommands(container);
			RegisterPages(container);
			RegisterMainViews(container);
			RegisterLoginViews(container);
			RegisterChannelViews(container);
			RegisterAudio(container);
			RegisterAds(container);
			RegisterCar(container);
			RegisterCast(container);
			RegisterTrackFetcher(container);
		}

		static partial void RegisterCommunication(IContainer container);
		static partial void RegisterData(IContainer container);
		static partial void RegisterParsers(IContainer container);
		static partial void RegisterAccount(IContainer container);
		static partial void RegisterAccountManager(IContainer container);
		static partial void RegisterServices(IContainer container);
		static partial void RegisterMoreServices(IContainer container);
		static partial void RegisterBackgroundServices(IContainer container);
		static partial void RegisterSession(IContainer container);
		static partial void RegisterSettings(IContainer container);
		static partial void RegisterNavigation(IContainer container);
		static partial void RegisterCommands(IContainer container);
		static partial void RegisterPlayer(IContainer container);
		static partial void RegisterPlayerCommands(IContainer container);
		static partial void RegisterPages(IContainer container);
		static partial void RegisterMainViews(IContainer container);
		static partial void RegisterLoginViews(IContainer container);
		static partial void RegisterChannelViews(IContainer container);
		static partial void RegisterAudio(IContainer container);
		static partial void RegisterAds(IContainer container);
		static partial void RegisterCar(IContainer container);
		static partial void RegisterCast(IContainer container);
		static partial void RegisterTrackFetcher(IContainer container);
	}
}
