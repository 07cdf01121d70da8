/*
 * A view offering several authorization paths as buttons (pairing code, SSO, watermark or later)
 * next to a provider image and text.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IAuthorizationSelectionView : IViewHolder
    {
        IButtonElement LaterButton { get; }

        IButtonElement PairingCodeButton { get; }

        IImageElement ProviderImage { get; }

        ITextElement ProviderText { get; }

        IButtonElement SsoButton { get; }

        IButtonElement WatermarkButton { get; }

        void AdjustUI();
    }
}
