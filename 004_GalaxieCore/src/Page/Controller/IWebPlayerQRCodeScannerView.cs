/*
 * Adds one member to the view holder contract, a scan button image.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IWebPlayerQRCodeScannerView : IViewHolder
    {
        IImageElement ScanButton { get; }
    }
}
