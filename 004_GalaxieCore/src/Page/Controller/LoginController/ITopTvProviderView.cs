/*
 * A view with parallel arrays of provider buttons, containers and images, plus an all-providers
 * button.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface ITopTvProviderView : IViewHolder
    {
        IButtonElement AllProvidersButton { get; }
        IButtonElement[] ProviderButtons { get; }
        IUIElementContainer[] ProviderContainers { get; }
        IImageElement[] ProviderImages { get; }
    }
}
