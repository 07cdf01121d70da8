/*
 * Flag that is on when the server feature list holds "ADS_BANNER".
 */
namespace Galaxie.Core.Features
{
    public class BannerAdsFeature : BaseFeature
    {
        public override string Description => "Feature telling if banner ads are shown";

        public override string Key => "ADS_BANNER";
    }
}
