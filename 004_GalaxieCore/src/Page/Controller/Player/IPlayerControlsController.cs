/*
 * A disposable controller initialized with its player controls view.
 */
using Galaxie.Core.Page.View.Player;
using System;

namespace Galaxie.Core.Page.Controller.Player
{
    public interface IPlayerControlsController : IDisposable
    {
        void Initialize(IPlayerControlsView playerControlsView);
    }
}
