/*
 * Adds one member to the view holder contract, a collection element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IHomeView : IViewHolder
    {
        ICollectionElement CollectionElement { get; }
    }
}
