using Galaxie.Core.Page.Component;
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
    /// <summary>
    /// Tag list for one channel filter category, with a two-line empty state.
    /// </summary>
    public interface IChannelFilterCategoryTagListView : IViewHolder
    {
        /// <summary>
        /// Returns the main container of the view
        /// </summary>
        IUIElementContainer Container { get; }

        /// <summary>
        /// Returns the first line of the empty text view
        /// </summary>
        ITextElement EmptyFirstLine { get; }

        /// <summary>
        /// Returns the second line of the empty text view
        /// </summary>
        ITextElement EmptySecondLine { get; }

        /// <summary>
        /// Returns the page container
        /// </summary>
        IListResultContainer ListResultView { get; }

        /// <summary>
        /// Lets the same view be used full page or embedded.
        /// </summary>
        bool FullPage { get; set; }

        /// <summary>
        /// When show is true, the two lines fill the empty-state text.
        /// </summary>
        void UpdateEmptyListText(bool show, String firstLine, String secondLine);
    }
}
