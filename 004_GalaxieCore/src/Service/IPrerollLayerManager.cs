/*
 * The layer that holds preroll ads: its ad container, plus show, hide and reset.
 */
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Service
{
    public interface IPrerollLayerManager
    {
        IUIElementContainer AdContainer { get; }

        void Hide();

        void Reset();

        void Show();
    }
}
