/*
 * A disposable controller initialized with its cover overlay view, whose overlay can then be shown
 * or hidden.
 */
using Galaxie.Core.Page.View.Player;
using System;

namespace Galaxie.Core.Page.Controller.Player
{
    public interface IPlayerCoverOverlayController : IDisposable
    {
        void Initialize(IPlayerCoverOverlayView playerViewCoverOverlayView);

        void ToggleOverlay(bool showOverlay);
    }
}
