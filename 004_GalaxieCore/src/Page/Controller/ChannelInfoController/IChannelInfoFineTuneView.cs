using Communication.Galaxie.Model;
using Stingray.UI.Widget;
using System;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    /// <summary>
    /// Lists fine-tune categories and reports the category that is tapped.
    /// </summary>
    public interface IChannelInfoFineTuneView : IViewHolder
    {
        /// <summary>
        /// This interface defines the contract for a view that handles the display and selection of channel categories.
        /// </summary>
        event Action<MetaChannelCategory> CategorySelected;

        /// <summary>
        /// categoryIndex is a position in the array passed to CreateCategoriesList, so call that
        /// first.
        /// </summary>
        void ChangeSelectedOption(string newOptionLabel, int categoryIndex);
        void CreateCategoriesList(MetaChannelCategory[] categories);
    }
}
