using Galaxie.Core.Account;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The account manager, which keeps the shared account in step with the session.
		/// </summary>
		static partial void RegisterAccountManager(IContainer container)
		{
			container.Register<IAccountManager, AccountManager>(Scope.Singleton);
		}
	}
}
