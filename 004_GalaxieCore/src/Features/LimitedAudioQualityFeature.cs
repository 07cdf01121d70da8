/*
 * Feature whose Key is LIMITED_AUDIO_QUALITY, described as telling whether the user has limited
 * audio quality features.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class LimitedAudioQualityFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user has limited audio quality features";
        public override string Key => "LIMITED_AUDIO_QUALITY";
    }
}
