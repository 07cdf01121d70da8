/*
 * A view that reports the user's choice through a single event.
 */
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface ICreateAccountSuggestionView : IViewHolder
    {
        event Action<CreateAccountSuggestionChoices> UserChose;
    }
}
