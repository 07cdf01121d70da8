/*
 * Adds one member to the view holder contract, a list result container.
 */
using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IRecommendationsListView : IViewHolder
    {
        IListResultContainer ListResultView { get; }
    }
}
