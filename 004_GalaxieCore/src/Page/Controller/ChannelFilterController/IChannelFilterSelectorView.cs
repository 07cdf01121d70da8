using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
    /// <summary>
    /// Selector that builds its buttons at run time and has a movable indicator.
    /// </summary>
    public interface IChannelFilterSelectorView : IViewHolder
    {
        /// <summary>
        /// This interface defines the contract for the Channel Filter Selector view.
        /// It includes methods to create buttons, change the visibility, and size of certain UI elements, along with other common UI methods.
        /// </summary>

        void MakeButton(string text, Action buttonAction, bool isPreselected);

        /// <summary>
        /// This method clears the button container, removing all its children.
        /// </summary>
        void ResetButtonContainer();

        /// <summary>
        /// This method resets the indicator at a specified index.
        /// </summary>
        /// <param name="index">The index to reset the indicator to.</param>
        void ResetIndicatorPosition(int index = -1);

        /// <summary>
        /// This method sets the visibility of the indicator.
        /// </summary>
        /// <param name="visibility">The visibility state to set the indicator to.</param>
        void SetIndicatorVisibility(Visibility visibility);

        /// <summary>
        /// This method sets the parent container of the split view.
        /// </summary>
        /// <param name="parent">The parent container to set.</param>
        void SetSplitViewParent(IUIElementContainer parent);

        /// <summary>
        /// This method sets up the view with specified titles, descriptions, and a warning flag.
        /// </summary>
        /// <param name="title">The title to set.</param>
        /// <param name="firstDescription">The first description to set.</param>
        /// <param name="secondDescription">The second description to set.</param>
        /// <param name="hasWarning">Whether to display a warning.</param>
        void SetupView(string title, string firstDescription, string secondDescription, bool hasWarning);
    }
}
