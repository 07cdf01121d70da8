using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model.Simple;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Page-level components: compact models, the cast device popup, Facebook log-on and the
		/// limited-feature dialog.
		/// </summary>
		static partial void RegisterPages(IContainer container)
		{
			container.Register<ICompactModelFactory, CompactModelFactory>(Scope.Singleton);
			container.Register<ICastDevicesPopup, CastDevicesPopup>();
			container.Register<IFacebookLoginManager, FacebookLoginManager>(Scope.Singleton);
			container.Register<ILimitedFeatureDialog, LimitedFeatureDialog>();
			container.Register<ILocalNetworkAvailability, LocalNetworkAvailability>(Scope.Singleton);
		}
	}
}
