/*
 * A channel filter tag list view that adds a single member, the list result container, to its view
 * holder contract.
 */
using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
    public interface IChannelFilterTagListView : IViewHolder
    {
        /// <summary>
        /// Returns the page container
        /// </summary>
        IListResultContainer ListResultView { get; }
    }
}
