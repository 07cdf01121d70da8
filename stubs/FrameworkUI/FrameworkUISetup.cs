// Stands in for the UI part of the maker's framework factory setup: registers this framework's implementations of
// its UI services in the app's container (the platform setup calls it after the core setup; later registrations may
// replace them).
using Stingray.UI.Controller;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Gesture;
using Stingray.UI.Menu;
using Stingray.UI.Rotation;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Stingray.UI.Factory
{
	public static class FrameworkUISetup
	{
		/// <summary>
		/// Singletons: the layers, the dialog presenter (showing dialogs in a layer), the contextual menu, rotation (also
		/// as its concrete type, for the host to report screen changes). New each time: navigation controllers, gesture
		/// recognizers, display-time keepers, Apple sign-in (unavailable here), web view navigations. The view pool factory is a singleton too.
		/// </summary>
		public static void Setup(IContainer container)
		{
			container.Register<ILayerService, LayerService>(Scope.Singleton);
			container.Register<IDeviceId>(() => new StoredDeviceId(container.GetService<IUserPreference>()), Scope.Singleton);
			container.Register<ISimInfo, SimInfo>(Scope.Singleton);
			container.Register<IDialogPresenter>(() => new DialogPresenter(container.GetService<ILayerService>()), Scope.Singleton);
			container.Register<IContextualMenu, ContextualMenu>(Scope.Singleton);
			container.Register(() => new RotationService(), Scope.Singleton);
			container.Register<IRotationService>(() => container.GetService<RotationService>(), Scope.Singleton);
			container.Register<IStingrayNavigationController>(() => new StingrayNavigationController());
			container.Register<IGestureRecognizer, GestureRecognizer>();
			container.Register<IDisplayTimeKeeper, DisplayTimeKeeper>();
			container.Register<IAppleSignInController, AppleSignInController>();
			container.Register<IWebViewNavigation, WebViewNavigation>();
			container.Register<IViewPoolFactory, ViewPoolFactory>(Scope.Singleton);
		}
	}
}
