/*
 * Feature whose Key is MY_PREFERENCES, about whether the user can use My Preferences in the app.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class MyPreferencesFeature : BaseFeature
    {
        public override string Description => "Feature telling if ther user can use my preferences in the app";
        public override string Key => "MY_PREFERENCES";
    }
}
