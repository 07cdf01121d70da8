/*
 * Adds one member to the view holder contract, a web view element interface.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface ILegalDocumentView : IViewHolder
    {
        IWebViewElement WebView { get; }
    }
}
