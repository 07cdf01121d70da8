using System;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Component;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Keeps one ad manager per banner element: loads, shows, hides and refreshes its ads.
    /// </summary>
    public interface IBannerAdsManager : IDisposable
    {
        void AddBannerAd(IBannerAdElement bannerAdElement, bool automaticRefresh, IFeature adFeature);

        void Initialize();

        void RefreshBannerAd(IBannerAdElement bannerAdElement);

        void RemoveBannerAd(IBannerAdElement bannerAdElement);

        void SetAdVisibleInApp(IBannerAdElement bannerAdElement, bool visible);
    }
}
