using Galaxie.Core.Page.Component;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
    /// <summary>
    /// Mixer with three filter slots, numbered 0 to 2, each with a layout, a button and a delete
    /// button.
    /// </summary>
    public interface IChannelFilterMixerView : IViewHolder
    {
        /// <summary>
        /// This interface defines the contract for the Channel Filter Mixer view.
        /// It includes various UI elements such as image buttons, regular buttons, and UI element containers.
        /// It also provides access to the filter buttons, view the result and several layouts used in the view.
        /// Additionally, it provides methods to update the layout visibility.
        /// </summary>
        IImageButtonElement DeleteFilter0 { get; }
        IImageButtonElement DeleteFilter1 { get; }
        IImageButtonElement DeleteFilter2 { get; }
        IButtonElement FilterButton0 { get; }
        IButtonElement FilterButton1 { get; }
        IButtonElement FilterButton2 { get; }
        IUIElementContainer FilterButtonLayout0 { get; }
        IUIElementContainer FilterButtonLayout1 { get; }
        IUIElementContainer FilterButtonLayout2 { get; }
        IListResultContainer ResultView { get; }
        /// <summary>
        /// Entry point shown for picking a filter.
        /// </summary>
        IButtonElement SelectAFilterButton { get; }
        IUIElementContainer SelectAFilterLayout { get; }
        /// <summary>
        /// Changes the visibility of the given layout, for example one of the slot layouts.
        /// </summary>
        void UpdateLayoutVisibility(IUIElementContainer layout);
    }
}
