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
			RegisterAccount(container);
			RegisterServices(container);
			RegisterSession(container);
			RegisterNavigation(container);
			RegisterPlayer(container);
			RegisterPages(container);
			RegisterMedia(container);
		}

		static partial void RegisterCommunication(IContainer container);
		static partial void RegisterData(IContainer container);
		static partial void RegisterAccount(IContainer container);
		static partial void RegisterServices(IContainer container);
		static partial void RegisterSession(IContainer container);
		static partial void RegisterNavigation(IContainer container);
		static partial void RegisterPlayer(IContainer container);
		static partial void RegisterPages(IContainer container);
		static partial void RegisterMedia(IContainer container);
	}
}
