/*
 * Registry of contextual menus with add, remove and reset, a shown flag, and a hide call that
 * returns a bool.
 */
using Stingray.UI.Menu;

namespace Galaxie.Core.Service
{
    public interface IMenuService
    {
        bool IsMenuShown { get; }

        void AddMenu(IContextualMenu menu);

        bool HideMenu();

        void RemoveMenu(IContextualMenu menu);

        void Reset();
    }
}
