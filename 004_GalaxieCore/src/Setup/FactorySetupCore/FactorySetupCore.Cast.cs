/*
 * Binds the cast device manager and the Chromecast manager, controller and app-id initializer to
 * their classes, each as a singleton, so every consumer of an interface shares one instance.
 */
using Galaxie.Core.Cast;
using Galaxie.Core.Chromecast;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Casting to Chromecast devices.
		/// </summary>
		static partial void RegisterCast(IContainer container)
		{
			container.Register<ICastDeviceManager, CastDeviceManager>(Scope.Singleton);
			container.Register<IChromecastManager, ChromecastManager>(Scope.Singleton);
			container.Register<IChromecastController, ChromecastController>(Scope.Singleton);
			container.Register<IChromecastAppIdInitializer, ChromecastAppIdInitializer>(Scope.Singleton);
		}
	}
}
