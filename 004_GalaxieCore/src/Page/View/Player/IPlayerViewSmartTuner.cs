/*
 * Lets the smart tuner view read where the player's smart tuner area ends, as a float.
 */
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerViewSmartTuner
    {
        float SmartTunerBottomPosition { get; }
    }
}
