/*
 * The player's main view container and a temporary change to the player's visibility.
 */
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Service
{
    public interface IPlayerService
    {
        IUIElement MainViewContainer { get; set; }

        void TemporarilyChangePlayerVisiblity(bool isVisible);
    }
}
