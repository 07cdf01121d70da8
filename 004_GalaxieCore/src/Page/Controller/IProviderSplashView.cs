/*
 * A splash view configured through write-only properties. It reports the continue action through
 * an event.
 */
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IProviderSplashView : IViewHolder
    {
        event Action ContinueIntent;

        ButtonProperties ButtonProperties { set; }
        Uri SplashScreenUri { set; }
    }
}
