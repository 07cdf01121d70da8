/*
 * A disposable controller initialized with both the smart tuner view and a player view.
 */
using Galaxie.Core.Page.View.Player;
using System;

namespace Galaxie.Core.Page.Controller.Player
{
    public interface ISmartTunerController : IDisposable
    {
        void Initialize(ISmartTunerView smartTunerView, IPlayerViewSmartTuner playerViewSmartTuner);
    }
}
