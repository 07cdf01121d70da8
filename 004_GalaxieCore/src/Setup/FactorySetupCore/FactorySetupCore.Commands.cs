using Galaxie.Core.Command;
using Galaxie.Core.Page;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Page navigation: the controller creator and the command manager.
		/// </summary>
		static partial void RegisterCommands(IContainer container)
		{
			container.Register<IControllerCreationDelegate, GalaxieControllerCreator>(Scope.Singleton);
			container.Register<ICommandManager, CommandManager>(Scope.Singleton);
			container.Register<INavigationUI, NavigationUI>(Scope.Singleton);
		}
	}
}
