/*
 * A profile selection view with a profile list, a direction label, a provider container, and
 * create and continue buttons.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IPermanentProfileSelectionView : IViewHolder
    {
        IButtonElement ContinueButton { get; }
        IButtonElement CreateButton { get; }
        ITextElement DirectionLabel { get; }
        IListElement ProfileList { get; }
        IUIElementContainer ProviderContainer { get; }
    }
}
