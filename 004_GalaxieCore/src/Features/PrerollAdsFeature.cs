/*
 * Feature whose Key is ADS_PREROLL, about whether the user sees preroll ads when a channel plays.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class PrerollAdsFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user sees prerolls when playing a channel";
        public override string Key => "ADS_PREROLL";
    }
}
