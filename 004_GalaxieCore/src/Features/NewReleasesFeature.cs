/*
 * Feature whose Key is NEW_RELEASES, about whether new releases are shown; Key is an initialized
 * auto-property.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class NewReleasesFeature : BaseFeature
    {
        public override string Description => "Feature telling if the user can see new releases";
        public override string Key { get; } = "NEW_RELEASES";
    }
}
