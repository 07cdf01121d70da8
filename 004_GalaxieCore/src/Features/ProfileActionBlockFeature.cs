/*
 * Feature whose Key is BLOCK_PROFILE_ACTION, described as telling whether the user can use profile
 * features.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class ProfileActionBlockFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user can use profile features";
        public override string Key => "BLOCK_PROFILE_ACTION";
    }
}
