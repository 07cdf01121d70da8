using Stingray.UI.Property.Interface;
using System;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    /// <summary>
    /// Tablet layout of channel info, with tab buttons and an indicator.
    /// </summary>
    public interface IChannelInfoTabletView : IChannelInfoView
    {
        /// <summary>
        /// This interface defines the contract for the Channel Info Tablet view.
        /// </summary>

        void AddButton(string text, Action buttonAction, int landingPageIndex);
        /// <summary>
        /// Adds filler elements to the button area.
        /// </summary>
        void AddEmptyElements();
        void ResetButtonContainer();
        void ResetIndicatorPosition();
        /// <summary>
        /// index matches the landingPageIndex given to AddButton.
        /// </summary>
        void SetIndicatorPositionToPage(int index);
        void SetIndicatorVisibility(Visibility visibility);
    }
}
