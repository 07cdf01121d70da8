/*
 * Feature whose Key is FREE_MODE, described as telling whether the user is in Free Mode.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class FreeModeFeature : BaseFeature
    {
        public override string Description => "Feature telling if the user is in Free Mode";
        public override string Key => "FREE_MODE";
    }
}
