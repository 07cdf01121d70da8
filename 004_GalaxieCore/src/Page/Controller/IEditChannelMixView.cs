using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    /// <summary>
    /// Page for editing a channel mix in a list container.
    /// </summary>
    public interface IEditChannelMixView : IViewHolder
    {
        /// <summary>
        /// Returns the page container
        /// </summary>
        IListResultContainer ListResultView { get; }
    }
}
