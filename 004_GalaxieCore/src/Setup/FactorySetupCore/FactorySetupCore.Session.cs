using Galaxie.Core.Page.Model;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// App settings and the session start shared by the splash page and the car entry.
		/// </summary>
		static partial void RegisterSession(IContainer container)
		{
			container.Register<IAppSettings, AppSettings>(Scope.Singleton);
			container.Register<GalaxieSessionInitializer, GalaxieSessionInitializer>(Scope.Singleton);
			container.Register<IGalaxieSessionInitializer>(() => container.GetService<GalaxieSessionInitializer>(), Scope.Singleton);
			container.Register<IWellelorSessionInitializer>(() => container.GetService<GalaxieSessionInitializer>(), Scope.Singleton);
		}
	}
}
