/*
 * Binds each main-page view interface to its class, with no scope on any entry, in alphabetical
 * order of interface name.
 */
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.View;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The views of the main pages (a new one for each page).
		/// </summary>
		static partial void RegisterMainViews(IContainer container)
		{
			container.Register<IAboutView, AboutView>();
			container.Register<IAccountView, AccountView>();
			container.Register<IAppSetupView, AppSetupView>();
			container.Register<IAudioQualitySelectionView, AudioQualitySelectionView>();
			container.Register<IAutomaticShutdownView, AutomaticShutdownView>();
			container.Register<IBrowseRadioView, BrowseRadioView>();
			container.Register<IBusinessHomeView, BusinessHomeView>();
			container.Register<IChannelListView, ChannelListView>();
			container.Register<IChatterView, ChatterView>();
			container.Register<IContactUsInfoView, ContactUsInfoView>();
			container.Register<IContactUsView, ContactUsView>();
			container.Register<ICreateAccountSuggestionView, CreateAccountSuggestionView>();
			// Developer, logs and tests settings views are bound like any other view; nothing here
			// gates them on build type.
			container.Register<IDevSettingsView, DevSettingsView>();
			container.Register<IEditChannelMixView, EditChannelMixView>();
			container.Register<IExclusivitiesListView, ExclusivitiesListView>();
			// IHomeView and IBusinessHomeView are separate entries with separate classes, so each
			// home page resolves its own view.
			container.Register<IHomeView, HomeView>();
			container.Register<ILegalDocumentView, LegalDocumentView>();
			// ChannelListView also serves ILikeablePaginatedListView, so a page asking for a
			// likeable paginated list gets a channel list view, and changes to ChannelListView
			// reach both pages.
			container.Register<ILikeablePaginatedListView, ChannelListView>();
			container.Register<ILogsSettingsView, LogsSettingsView>();
			container.Register<IOnboardingView, OnboardingView>();
			container.Register<IProfileSelectionView, ProfileSelectionView>();
			container.Register<IProviderSplashView, ProviderSplashView>();
			container.Register<IRecommendationsListView, RecommendationsListView>();
			container.Register<ISearchView, SearchView>();
			container.Register<ISettingsView, SettingsView>();
			container.Register<ISleepTimerView, SleepTimerView>();
			container.Register<ISplashView, SplashView>();
			container.Register<ITestsSettingsView, TestsSettingsView>();
			container.Register<IUpgradeSuggestionView, UpgradeSuggestionView>();
			// The class is spelled WebplayerQRCodeScannerView with a lower-case p, unlike its
			// interface.
			container.Register<IWebPlayerQRCodeScannerView, WebplayerQRCodeScannerView>();
		}
	}
}
