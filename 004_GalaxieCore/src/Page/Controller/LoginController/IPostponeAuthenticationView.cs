/*
 * A view with two buttons, each paired with its own text, and separator text between them.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IPostponeAuthenticationView : IViewHolder
    {
        IButtonElement FirstButton { get; }

        ITextElement FirstText { get; }

        IButtonElement SecondButton { get; }

        ITextElement SecondText { get; }

        ITextElement SeparatorText { get; }
    }
}
