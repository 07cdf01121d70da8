using System;
using Galaxie.Core.Ads;
using Galaxie.Core.Features;
using Communication.Galaxie;

namespace Galaxie.Core.Service
{
    public partial class PlayerService
    {
        /// <summary>
        /// On tablets the banner ad sits under the mini player, so the main view keeps room for
        /// both while the banner ads feature is on.
        /// </summary>
        private void OnBannerAdsChanged(object sender, EventArgs e)
        {
            adsPadding = featureService.GetFeature<BannerAdsFeature>().FeatureEnabled
                ? (int)AdsConstant.TABLET_BANNER_AD_SIZE.Height
                : 0;
            if (playerState.PlayerDisplayState != PlayerDisplayState.Nothing)
                ApplyPlayerPadding();
        }
    }
}
