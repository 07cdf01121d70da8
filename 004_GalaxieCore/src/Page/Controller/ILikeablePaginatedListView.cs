/*
 * A paginated list view with the same members as the channel list view: a list result container
 * plus full-page and theme values.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface ILikeablePaginatedListView : IViewHolder
    {
        /// <summary>
        /// Returns the page container
        /// </summary>
        IListResultContainer ListResultView { get; }

        bool FullPage { get; set; }
        CellTheme Theme {  get; set; }
    }
}
