using System;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
    /// <summary>
    /// Sets high-level platform UI components
    /// </summary>
    public class PlayerLayerForegroundWindow : UIForegroundWindow
    {
        // The view inside the latest window. We don't want to create a new of this inside
        // the window
        public IUIElement GestureRoot { get; set; }

        // Area occupied by the player on the screen
        public Func<Point, bool> IsInsidePlayer { get; set; }

        // Container for the player
        public IUIElement PlayerRoot { get; set; }

        /// <summary>
        /// Set by whoever builds the player window; this class only holds the reference.
        /// </summary>
        public IUIElement SmartTunerView { get; set; }
    }
}
