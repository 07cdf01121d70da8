/*
 * Feature whose Key is ADS_HOMEPAGE, about whether the user sees ads while scrolling the home
 * page.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class HomepageAdsFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user ads when scrolling in the home page";
        public override string Key => "ADS_HOMEPAGE";
    }
}
