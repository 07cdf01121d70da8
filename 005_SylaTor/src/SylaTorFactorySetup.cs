/*
 * Wires the Android implementations into the dependency container at startup. Setup installs the
 * component implementor factory first, because Register later adds component mappings to it. It
 * then sets the string culture, runs the shared core setup and each platform module setup, and
 * finally registers this app's own services and component factories. Component mappings are
 * lambdas that resolve AndroidApplicationContext when a component is built, so that context must
 * already be in the container; WellelorApplication registers it before calling Setup.
 */
using System.Globalization;
using Android.App;
using Android.Content.Res;
using SylaTor.Ads;
using SylaTor.Behaviour;
using SylaTor.Facebook;
using SylaTor.Legacy;
using SylaTor.MarketingCloud;
using SylaTor.model;
using SylaTor.utilities;
using SylaTor.viewcomponents;
using Galaxie.Core.Ads;
using Galaxie.Core.Auto;
using Galaxie.Core.Command;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Legacy.Component;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Setup;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.utilities;
using Stingray.Chromecast.Android.API.Factory;
using Stingray.UI.Android.API;
using Stingray.UI.Android.API.Component.Factory;
using Stingray.UI.Android.API.Factory;
using Stingray.UI.Factory;
using Stingray.UI.Core.API.List.Selector;
using Stingray.UI.Core.API.Service;
using Android.OS;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Communication.Galaxie;
using Communication.Service;
using Communication.Segment;
using SylaTor.MediaSessionStingray;
using Galaxie.Core.Page.View.OnboardingPageViews;
using Stingray.Audio.Android.Factory;
using Stingray.Payment.Android;
using Cyrodor.QRScanner.Android;
using Stingray.UI.Logging;
using Stingray.Video.Android;
using Cyrodor.Watermark.Android;
using Cyrodor.Watermark.Core;

namespace SylaTor
{
	public static class SylaTorFactorySetup
	{
		public static void Setup(IContainer container, Communication.Galaxie.IProductionBuild productionBuild, IAppParamsProvider appParams)
		{
			ComponentImplementorFactory.Instance = new ComponentImplementorFactoryImp(container);
			InitCulture();

			// Core registrations run before the platform modules and Register, so any service
			// registered again later is registered after its core version.
			FactorySetupCore.Setup(container, productionBuild, appParams);
			
			Stingray.UI.Android.API.Factory.FactorySetup.Setup(container);
			LegacyFactorySetup.Setup(container);
			ChromecastFactorySetup.Setup(container);
			PaymentFactorySetup.Setup(container);
			QRScannerFactorySetup.Setup(container);
			Stingray.Video.Android.FactorySetup.Setup(container);

			AudioFactory.Setup(container);


			Register(container);


			// Important : Must set DefaultStyles after all needed services and properties are registered
			DefaultStyles.Apply();
		}

		private static void InitCulture()
		{
			try
			{
				// Uses only the device language code, so a locale such as fr_CA yields the neutral
				// culture fr; the null-forgiving operators assume resources, configuration and
				// locale are all present.
				Strings.Culture = new CultureInfo(Application.Context.Resources!.Configuration!.Locale!.Language);
			}
			catch (CultureNotFoundException e)
			{
				Strings.Culture = new CultureInfo("en"); // if the device is not compatible, eg android x86, we fallback to english
			}
		}

		private static void Register(IContainer container)
		{
			// Services given Scope.Singleton share one instance; those registered without a scope
			// argument, such as the timer picker and arrow selector below, get the container's
			// default lifetime.
			container.Register<IImaManager, ImaManagerAndroid>(Scope.Singleton);
			container.Register<IAdvertisingInfo, AdvertisingInfo>(Scope.Singleton);
			container.Register<IFacebookManager, AndroidFacebookManager>(Scope.Singleton);
			container.Register<IBackgroundManager, AndroidBackgroundManager>(Scope.Singleton);
			container.Register<IAppIdentifier, AppIdentifierAndroid>(Scope.Singleton);
			container.Register<IMarketingCloudUtils, MarketingCloudUtilsAndroid>(Scope.Singleton);
			container.Register<IAutoHelper, AutoHelper>(Scope.Singleton);
			container.Register<IChromecastHelper, ChromecastHelper>(Scope.Singleton);
			container.Register<Galaxie.Core.Page.Model.Player.IAudioPlayerFactory, AudioPlayerFactoryAndroid>(Scope.Singleton);
			container.Register<Galaxie.Core.Page.Model.Player.IAudioSessionManager, AudioSessionManagerAndroid>(Scope.Singleton);
			container.Register<IAdsConsentManager, AdsConsentManagerAndroid>(Scope.Singleton);
			container.Register<IStingrayTimerPicker, StingrayTimerPicker>();
			container.Register<IArrowSelector, PageIndicatorArrow>();
			container.Register<ICollectionHeaderSynchronizedScrollingBehaviorImpl, CollectionHeaderSynchronizedScrollingBehaviorImpl>();
			container.Register<IWatermark, AndroidWatermark>();
			container.Register<IMediaSessionManager, MediaSessionManager>(Scope.Singleton);
			container.Register<IMediaSessionUpdater, MediaSessionUpdater>(Scope.Singleton);

			// Each AddComponent maps a shared element type to a lambda that builds the Android
			// view; the info argument is ignored, and the application context is resolved anew on
			// every build.
			ComponentImplementorFactory.Instance.AddComponent(typeof(PlayerLayerForegroundWindow), info => new PlayerLayout(container.GetService<AndroidApplicationContext>())); // Not in FactorySetupCore because of dependencies to Android SDK
			
			container.Register<ILayoutDebugHelper, LayoutDebugHelperImpl>();


			container.Register<ISectionItemPropertyImp, SectionItemImp>();
			container.Register<IBannerAdPropertyImp, BannerAdAndroid>();
			container.Register<IInterstitialAdsNative, InterstitialAdAndroid>(Scope.Singleton);
			container.Register<ISegmentLoggerImp, SegmentLoggerAndroid>(Scope.Singleton);

			// Registers ISegmentLoggerImp a second time, as a factory that passes the application
			// context to SegmentLoggerAndroid; which registration is resolved depends on how the
			// container treats repeated registrations.
			container.Register<ISegmentLoggerImp>(() => new SegmentLoggerAndroid(container.GetService<AndroidApplicationContext>()));

			/// Component Related Services:
			ComponentImplementorFactory.Instance.AddComponent(typeof(SectionItemElement), info => new SectionItemAndroid(container.GetService<AndroidApplicationContext>()));
			ComponentImplementorFactory.Instance.AddComponent(typeof(SectionChannelItemElement), info => new SectionChannelItemAndroid(container.GetService<AndroidApplicationContext>()));
			ComponentImplementorFactory.Instance.AddComponent(typeof(SectionTitleElement), info => new SectionTitleAndroid(container.GetService<AndroidApplicationContext>()));
			
			container.Register<ITransactionCleaner, EmptyTransactionCleaner>();
			
			// Both onboarding view types are backed by a bare ConstraintLayout created with the
			// application context.
			ComponentImplementorFactory.Instance.AddComponent(typeof(BaseSlideshowOnboardingView), info => new ConstraintLayout(container.GetService<AndroidApplicationContext>()));
			ComponentImplementorFactory.Instance.AddComponent(typeof(BaseFilterOnboardingView), info => new ConstraintLayout(container.GetService<AndroidApplicationContext>()));
		}
	}
}
