using Galaxie.Core.Ads;
using Galaxie.Core.Ads.Tracker;
using Galaxie.Core.Ads.Vast;
using Galaxie.Core.Audio;
using Galaxie.Core.Auto;
using Galaxie.Core.Cast;
using Galaxie.Core.Chromecast;
using Galaxie.Core.Royalties;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Audio, ads, royalties, the car screen and casting.
		/// </summary>
		static partial void RegisterMedia(IContainer container)
		{
			container.Register<IAudioController, AudioController>(Scope.Singleton);
			container.Register<RoyaltiesManager, RoyaltiesManager>(Scope.Singleton);

			container.Register<IAdsCustomParam, AdsCustomParam>(Scope.Singleton);
			container.Register<IAdsMacroService, AdsMacroService>(Scope.Singleton);
			container.Register<IAdsUserAgent, AdsUserAgent>(Scope.Singleton);
			container.Register<IAdTrackFactory, AdTrackFactory>(Scope.Singleton);
			container.Register<IAudioAdTrackerSender, AudioAdTrackerSender>(Scope.Singleton);
			container.Register<IVastParser, VastParser>(Scope.Singleton);
			container.Register<IBannerAdsManager, BannerAdsManager>(Scope.Singleton);
			container.Register<ICompanionAdsManager, CompanionAdsManager>(Scope.Singleton);
			container.Register<IInterstitialAdsManager, InterstitialAdsManager>(Scope.Singleton);
			container.Register<PrerollAdsManager, PrerollAdsManager>(Scope.Singleton);
			container.Register<IPrerollAdsManager>(() => container.GetService<PrerollAdsManager>(), Scope.Singleton);
			container.Register<AudioAdLoader, AudioAdLoader>(Scope.Singleton);

			container.Register<ICarRequestManager, CarRequestManager>(Scope.Singleton);
			container.Register<CarManager, CarManager>(Scope.Singleton);

			container.Register<ICastDeviceManager, CastDeviceManager>(Scope.Singleton);
			container.Register<IChromecastManager, ChromecastManager>(Scope.Singleton);
			container.Register<IChromecastController, ChromecastController>(Scope.Singleton);
			container.Register<IChromecastAppIdInitializer, ChromecastAppIdInitializer>(Scope.Singleton);
		}
	}
}
