/*
 * Feature whose Key is VIBES, described as telling whether the user has the vibes feature.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class VibesFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user has vibes feature";
        public override string Key => "VIBES";
    }
}
