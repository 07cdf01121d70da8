/*
 * Adds one member to the view holder contract, a list result container.
 */
using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IExclusivitiesListView : IViewHolder
    {
        IListResultContainer ListResultView { get; }
    }
}
