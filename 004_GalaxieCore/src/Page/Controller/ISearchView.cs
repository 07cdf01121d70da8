/*
 * A search view exposing the filter text field, its clear button, the result list, a background
 * image and an empty-state container with text.
 */
using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface ISearchView : IViewHolder
    {
        IImageElement BackgroundImage { get; }
        IImageElement ClearButton { get; }
        IUIElementContainer EmptyListContainer { get; }
        ITextElement EmptyListText { get; }
        IEditTextElement FilterText { get; }
        IListResultContainer ListContainer { get; }
    }
}
