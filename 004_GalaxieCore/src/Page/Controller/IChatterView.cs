/*
 * Adds one member to the view holder, a concrete WebViewElement rather than an interface.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IChatterView : IViewHolder
    {
        WebViewElement WebView { get; }
    }
}
