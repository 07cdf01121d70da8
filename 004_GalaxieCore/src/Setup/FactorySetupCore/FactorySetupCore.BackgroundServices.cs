/*
 * Registers long-lived helpers as singletons under their own class types, so callers must request
 * the classes themselves rather than interfaces.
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
		/// Started once by AppCreator and kept for the app's lifetime.
		/// </summary>
		static partial void RegisterBackgroundServices(IContainer container)
		{
			// Each of these has only a class registration, so turning one into an interface
			// binding means updating every place that resolves it by class.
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
