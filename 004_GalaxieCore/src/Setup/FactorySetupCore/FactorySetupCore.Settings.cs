using Galaxie.Core.Page.Model;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The app settings kept in the preferences.
		/// </summary>
		static partial void RegisterSettings(IContainer container)
		{
			container.Register<IAppSettings, AppSettings>(Scope.Singleton);
		}
	}
}
