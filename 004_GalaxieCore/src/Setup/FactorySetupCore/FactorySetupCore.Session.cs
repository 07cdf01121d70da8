using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The session start shared by the splash page and the car entry.
		/// </summary>
		static partial void RegisterSession(IContainer container)
		{
			container.Register<GalaxieSessionInitializer, GalaxieSessionInitializer>(Scope.Singleton);
			container.Register<IGalaxieSessionInitializer>(() => container.GetService<GalaxieSessionInitializer>(), Scope.Singleton);
			container.Register<IWellelorSessionInitializer>(() => container.GetService<GalaxieSessionInitializer>(), Scope.Singleton);
		}
	}
}
