/*
 * Feature whose Key is BLOCK_SKIP_ACTION, described as telling whether the user has limited skips.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class SongSkipBlockFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user has limited skips";
        public override string Key => "BLOCK_SKIP_ACTION";
    }
}
