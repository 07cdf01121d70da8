/*
 * Declares the feature with server key MIX_CHANNEL, which gates channel-mix creation.
 */
namespace Galaxie.Core.Features
{
    public class ChannelMixFeature : BaseFeature
    {
        public override string Description => "Feature telling if the user can create channel mixes";

        public override string Key => "MIX_CHANNEL";
    }
}
