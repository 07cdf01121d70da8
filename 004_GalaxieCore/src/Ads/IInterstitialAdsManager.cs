using System;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Loads and shows full-screen ads, keeping a delay between two of them.
    /// </summary>
    public interface IInterstitialAdsManager : IDisposable
    {
        void Initialize();

        void Refresh();

        void ShowAd();
    }
}
