/*
 * A channel list view exposing its list result container, plus settable full-page and cell theme
 * values for its owner.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IChannelListView : IViewHolder
    {
        /// <summary>
        /// Returns the page container
        /// </summary>
        IListResultContainer ListResultView { get; }

        bool FullPage { get; set; }
        CellTheme Theme {  get; set; }
    }
}
