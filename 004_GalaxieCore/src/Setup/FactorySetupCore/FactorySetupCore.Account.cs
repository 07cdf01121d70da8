/*
 * Binds the account and log-on interfaces to their classes in the container. Every entry is a
 * singleton except the account feature manager, which is registered without a scope.
 */
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The account monitor, the account linker, the guest id and the log-on flow with its strategies.
		/// </summary>
		static partial void RegisterAccount(IContainer container)
		{
			container.Register<IAccountMonitor, AccountMonitor>(Scope.Singleton);
			container.Register<IAccountLinker, AccountLinker>(Scope.Singleton);
			// Unlike its neighbours this entry has no Scope.Singleton, so the container's default
			// lifetime applies to it.
			container.Register<IAccountFeatureManager, AccountFeatureManager>();
			container.Register<IGuestID, GuestID>(Scope.Singleton);

			container.Register<ILogOnNavigation, LogOnNavigation>(Scope.Singleton);
			// The strategy factory and each strategy and loader below are bound to their own
			// interface and held as singletons, so each can be resolved on its own.
			container.Register<ILogOnStrategyFactory, LogOnStrategyFactory>(Scope.Singleton);
			container.Register<ILogOnAgreementStrategy, LogOnAgreementStrategy>(Scope.Singleton);
			container.Register<ILogOnAuthorizationStrategy, LogOnAuthorizationStrategy>(Scope.Singleton);
			container.Register<ILogOnAutoDetectedProviderStrategy, LogOnAutoDetectedProviderStrategy>(Scope.Singleton);
			container.Register<ILogOnOperatorStrategy, LogOnOperatorStrategy>(Scope.Singleton);
			container.Register<IProviderSplashStrategy, ProviderSplashStrategy>(Scope.Singleton);
			container.Register<IAutoDetectedProviderLoader, AutoDetectedProviderLoader>(Scope.Singleton);
		}
	}
}
