/*
 * Binds deep linking, the cell controller factory, e-mail support and the toast classes as
 * singletons. EditableChannelToastManager is registered under its own class, so callers request it
 * by class, not by interface.
 */
using Galaxie.Core.Page;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Toast;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Deep links, list cells, e-mail support and toasts.
		/// </summary>
		static partial void RegisterNavigation(IContainer container)
		{
			container.Register<IDeepLinkManager, DeepLinkManager>(Scope.Singleton);
			container.Register<IDeepLinker, DeepLinker>(Scope.Singleton);
			container.Register<ICellControllerFactory, CellControllerFactory>(Scope.Singleton);
			container.Register<IEmailSupport, EmailSupport>(Scope.Singleton);
			// Toast factory, manager and presenter are three separate singletons, each behind its
			// own interface.
			container.Register<IToastFactory, ToastFactory>(Scope.Singleton);
			container.Register<IToastManager, ToastManager>(Scope.Singleton);
			container.Register<IToastPresenter, ToastPresenter>(Scope.Singleton);
			container.Register<EditableChannelToastManager, EditableChannelToastManager>(Scope.Singleton);
		}
	}
}
