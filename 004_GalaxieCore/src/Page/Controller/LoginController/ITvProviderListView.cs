/*
 * A provider list view with a filter text field and a list result container.
 */
using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface ITvProviderListView : IViewHolder
    {
        IEditTextElement FilterField { get; }

        IListResultContainer ListContainer { get; }
    }
}
