/*
 * Adds one member to the view holder contract, a web view element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IProviderLogOnView : IViewHolder
    {
        IWebViewElement WebView { get; }
    }
}
