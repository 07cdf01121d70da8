/*
 * Binds each log-on, agreement, provider, pairing-code and subscription view interface to its
 * class with no scope given, unlike the singleton services elsewhere in the setup.
 */
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Page.Controller.LoginController.PairingCodeController;
using Galaxie.Core.Page.View.LoginViews;
using Galaxie.Core.Page.View.LoginViews.PairingCodeViews;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The views of the log-on pages (a new one for each page).
		/// </summary>
		static partial void RegisterLoginViews(IContainer container)
		{
			// Entries run in alphabetical order of interface name, which is why the pairing-code
			// intro views read one, three, two; a new log-on view interface gets its line in the
			// same form.
			container.Register<IAuthenticationSuccessView, AuthenticationSuccessView>();
			container.Register<IAuthorizationSelectionView, AuthorizationSelectionView>();
			container.Register<IAutoDetectedProviderAvailableView, AutoDetectedProviderAvailableView>();
			container.Register<IBusinessLandingPageView, BusinessLandingPageView>();
			container.Register<ICreateAccountView, CreateAccountView>();
			container.Register<IEulaAgreementView, EulaAgreementView>();
			container.Register<ILogOnView, LogOnView>();
			container.Register<INoFreeModeLandingPageView, NoFreeModeLandingPageView>();
			// The four pairing-code views come from the PairingCodeViews namespace, imported
			// separately from the other log-on views.
			container.Register<IPairingCodeDetectView, PairingCodeDetectView>();
			container.Register<IPairingCodeIntroOneView, PairingCodeIntroOneView>();
			container.Register<IPairingCodeIntroThreeView, PairingCodeIntroThreeView>();
			container.Register<IPairingCodeIntroTwoView, PairingCodeIntroTwoView>();
			container.Register<IPermanentProfileSelectionView, PermanentProfileSelectionView>();
			container.Register<IPostponeAuthenticationView, PostponeAuthenticationView>();
			container.Register<IProviderLogOnView, ProviderLogOnView>();
			container.Register<ISpecialOffersAgreementView, SpecialOffersAgreementView>();
			container.Register<ISubscriptionView, SubscriptionView>();
			container.Register<ITopTvProviderView, TopTvProviderView>();
			container.Register<ITvProviderListView, TvProviderListView>();
			container.Register<IWatermarkView, WatermarkView>();
		}
	}
}
