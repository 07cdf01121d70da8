/*
 * Feature whose Key is FREE_MODE_AVAILABLE, described as telling whether Free Mode is available to
 * the current user.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class FreeModeAvailableFeature : BaseFeature
    {
        public override string Description => "Feature telling if Free Mode is available for the current user";
        public override string Key => "FREE_MODE_AVAILABLE";
    }
}
