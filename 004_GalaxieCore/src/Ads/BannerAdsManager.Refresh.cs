namespace Galaxie.Core.Ads
{
    public partial class BannerAdsManager
    {
        private sealed partial class SingleBannerAdManager
        {
            /// <summary>
            /// Queues the next load for when the ad on screen has run its duration. Callers cancel
            /// any queued load first, so only one is pending at a time.
            /// </summary>
            private void RefreshAd() => uiThread.PostDelayed(LoadAd, (long) adDuration.TotalMilliseconds);
        }
    }
}
