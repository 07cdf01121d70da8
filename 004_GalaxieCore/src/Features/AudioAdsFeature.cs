/*
 * Flag that is on when the server feature list holds "ADS_AUDIO".
 */
namespace Galaxie.Core.Features
{
    public class AudioAdsFeature : BaseFeature
    {
        public override string Description => "Feature telling if audio ads are played";

        public override string Key => "ADS_AUDIO";
    }
}
