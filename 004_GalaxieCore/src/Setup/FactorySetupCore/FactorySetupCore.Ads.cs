/*
 * Binds the ad services to the container as singletons. The preroll manager is registered twice,
 * once as its own class and once behind its interface, and both requests reach the same
 * registration.
 */
using Galaxie.Core.Ads;
using Galaxie.Core.Ads.Tracker;
using Galaxie.Core.Ads.Vast;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Audio, banner, interstitial and preroll ads.
		/// </summary>
		static partial void RegisterAds(IContainer container)
		{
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
			// The lambda runs only when IPrerollAdsManager is resolved and forwards to the class
			// registration above, so callers asking for the interface or the class share one
			// instance.
			container.Register<IPrerollAdsManager>(() => container.GetService<PrerollAdsManager>(), Scope.Singleton);
			container.Register<AudioAdLoader, AudioAdLoader>(Scope.Singleton);
		}
	}
}
