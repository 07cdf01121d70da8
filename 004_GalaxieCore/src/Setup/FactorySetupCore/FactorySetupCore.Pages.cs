using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Controller.ChannelFilterController;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Page.Controller.LoginController.PairingCodeController;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Page.View;
using Galaxie.Core.Page.View.Cells;
using Galaxie.Core.Page.View.ChannelFilterViews;
using Galaxie.Core.Page.View.ChannelInfoViews;
using Galaxie.Core.Page.View.LoginViews;
using Galaxie.Core.Page.View.LoginViews.PairingCodeViews;
using Galaxie.Core.Page.View.Player;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The views of the pages (a new one for each page) and the page-level components.
		/// </summary>
		static partial void RegisterPages(IContainer container)
		{
			container.Register<IAboutView, AboutView>();
			container.Register<IAccountView, AccountView>();
			container.Register<IAudioQualitySelectionView, AudioQualitySelectionView>();
			container.Register<IAuthenticationSuccessView, AuthenticationSuccessView>();
			container.Register<IAuthorizationSelectionView, AuthorizationSelectionView>();
			container.Register<IAutoDetectedProviderAvailableView, AutoDetectedProviderAvailableView>();
			container.Register<IAutomaticShutdownView, AutomaticShutdownView>();
			container.Register<IBrowseRadioView, BrowseRadioView>();
			container.Register<IBusinessHomeView, BusinessHomeView>();
			container.Register<IBusinessLandingPageView, BusinessLandingPageView>();
			container.Register<IChannelCellView, ChannelCellView>();
			container.Register<IChannelFilterCategoryTagListView, ChannelFilterCategoryTagsListView>();
			container.Register<IChannelFilterSelectorView, ChannelFilterSelectorView>();
			container.Register<IChannelFilterTagListView, ChannelFilterTagListView>();
			container.Register<IChannelInfoDescriptionView, ChannelInfoDescriptionView>();
			container.Register<IChannelInfoFineTuneCategoryView, ChannelInfoFineTuneCategoryView>();
			container.Register<IChannelInfoFineTuneView, ChannelInfoFineTuneView>();
			container.Register<IChannelInfoPhoneView, ChannelInfoViewPhone>();
			container.Register<IChannelInfoTabletView, ChannelInfoTabletView>();
			container.Register<IChannelListView, ChannelListView>();
			container.Register<IChannelProgrammerView, ChannelInfoProgrammerView>();
			container.Register<IChatterView, ChatterView>();
			container.Register<IContactUsInfoView, ContactUsInfoView>();
			container.Register<IContactUsView, ContactUsView>();
			container.Register<ICreateAccountSuggestionView, CreateAccountSuggestionView>();
			container.Register<ICreateAccountView, CreateAccountView>();
			container.Register<IDevSettingsView, DevSettingsView>();
			container.Register<IEulaAgreementView, EulaAgreementView>();
			container.Register<ILogOnView, LogOnView>();
			container.Register<INoFreeModeLandingPageView, NoFreeModeLandingPageView>();
			container.Register<IPairingCodeDetectView, PairingCodeDetectView>();
			container.Register<IPairingCodeIntroOneView, PairingCodeIntroOneView>();
			container.Register<IPairingCodeIntroThreeView, PairingCodeIntroThreeView>();
			container.Register<IPairingCodeIntroTwoView, PairingCodeIntroTwoView>();
			container.Register<IPermanentProfileSelectionView, PermanentProfileSelectionView>();
			container.Register<IPostponeAuthenticationView, PostponeAuthenticationView>();
			container.Register<IProfileSelectionView, ProfileSelectionView>();
			container.Register<IProviderLogOnView, ProviderLogOnView>();
			container.Register<IProviderSplashView, ProviderSplashView>();
			container.Register<IRecommendationsListView, RecommendationsListView>();
			container.Register<ISearchView, SearchView>();
			container.Register<ISettingsView, SettingsView>();
			container.Register<ISleepTimerView, SleepTimerView>();
			container.Register<ISmartTunerView, SmartTunerView>();
			container.Register<ISpecialOffersAgreementView, SpecialOffersAgreementView>();
			container.Register<ISplashView, SplashView>();
			container.Register<ISubscriptionView, SubscriptionView>();
			container.Register<ITestsSettingsView, TestsSettingsView>();
			container.Register<ITopTvProviderView, TopTvProviderView>();
			container.Register<ITvProviderListView, TvProviderListView>();
			container.Register<IUpgradeSuggestionView, UpgradeSuggestionView>();
			container.Register<IWatermarkView, WatermarkView>();
			container.Register<IWebPlayerQRCodeScannerView, WebplayerQRCodeScannerView>();

			container.Register<ICompactModelFactory, CompactModelFactory>(Scope.Singleton);
			container.Register<ICastDevicesPopup, CastDevicesPopup>();
			container.Register<IFacebookLoginManager, FacebookLoginManager>(Scope.Singleton);
			container.Register<ILimitedFeatureDialog, LimitedFeatureDialog>();
		}
	}
}
