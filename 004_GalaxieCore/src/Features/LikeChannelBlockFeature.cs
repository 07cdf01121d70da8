/*
 * Feature whose Key is BLOCK_LIKE_CHANNEL_ACTION; its sense is inverted, so when it is on the user
 * cannot like channels.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class LikeChannelBlockFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user can like channels. Careful! If ON the user CAN'T like channels";
        public override string Key => "BLOCK_LIKE_CHANNEL_ACTION";
    }
}
