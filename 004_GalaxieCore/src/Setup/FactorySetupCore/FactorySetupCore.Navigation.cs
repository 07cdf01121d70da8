using Galaxie.Core.Command;
using Galaxie.Core.Page;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Toast;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Page navigation, deep links and toasts.
		/// </summary>
		static partial void RegisterNavigation(IContainer container)
		{
			container.Register<IControllerCreationDelegate, GalaxieControllerCreator>(Scope.Singleton);
			container.Register<ICommandManager, CommandManager>(Scope.Singleton);
			container.Register<INavigationUI, NavigationUI>(Scope.Singleton);
			container.Register<IDeepLinkManager, DeepLinkManager>(Scope.Singleton);
			container.Register<IDeepLinker, DeepLinker>(Scope.Singleton);
			container.Register<ICellControllerFactory, CellControllerFactory>(Scope.Singleton);
			container.Register<IEmailSupport, EmailSupport>(Scope.Singleton);
			container.Register<IToastFactory, ToastFactory>(Scope.Singleton);
			container.Register<IToastManager, ToastManager>(Scope.Singleton);
			container.Register<IToastPresenter, ToastPresenter>(Scope.Singleton);
			container.Register<EditableChannelToastManager, EditableChannelToastManager>(Scope.Singleton);
		}
	}
}
