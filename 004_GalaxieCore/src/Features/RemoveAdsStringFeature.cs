/*
 * Feature whose Key is remove_ads_string, for testing an upgrade button labeled Remove ads instead
 * of Upgrade.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class RemoveAdsStringFeature : BaseFeature
    {
        public override string Description => "Feature to test upgrade button with string Remove ads instead of Upgrade";
        public override string Key => "remove_ads_string";
    }
}
