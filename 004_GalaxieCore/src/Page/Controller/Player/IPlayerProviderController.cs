/*
 * A disposable controller initialized with a provider player view.
 */
using Galaxie.Core.Page.View.Player;
using System;

namespace Galaxie.Core.Page.Controller.Player
{
    public interface IPlayerProviderController : IDisposable
    {
        void Initialize(IPlayerViewProvider playerView);
    }
}
