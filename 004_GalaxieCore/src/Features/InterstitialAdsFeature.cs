/*
 * Feature whose Key is ADS_INTERSTITIAL, about whether the user can see interstitial ads while
 * browsing the app.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class InterstitialAdsFeature : BaseFeature
    {
        public override string Description => "Feature telling if the user can see interstitial ads when browsing in the app";
        public override string Key => "ADS_INTERSTITIAL";
    }
}
