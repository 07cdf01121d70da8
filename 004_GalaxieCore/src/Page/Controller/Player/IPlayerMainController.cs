/*
 * A disposable controller whose Initialize takes no arguments.
 */
using System;
using Galaxie.Core.Page.View.Player;

namespace Galaxie.Core.Page.Controller.Player
{
    public interface IPlayerMainController : IDisposable
    {
        void Initialize();
    }
}
