/*
 * A contact form view exposing name, email and comment fields, a category select button and their
 * container.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IContactUsView : IViewHolder
    {
        IButtonElement CategorySelectButton { get; }
        IEditTextElement Comment { get; }
        IUIElementContainer Container { get; }
        IEditTextElement Email { get; }
        IEditTextElement Name { get; }

        /// <summary>
        /// Lets the owner tell the view whether its layout space is restricted.
        /// </summary>
        void OnLayoutSpaceRestricted(bool layoutRestricted);
    }
}
