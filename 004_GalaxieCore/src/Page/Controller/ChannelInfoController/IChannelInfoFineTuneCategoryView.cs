using Communication.Galaxie.Model;
using Stingray.UI.Widget;
using System;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    /// <summary>
    /// Lists the options of one fine-tune category and reports the option the user picks.
    /// </summary>
    public interface IChannelInfoFineTuneCategoryView : IViewHolder
    {
        /// <summary>
        /// This interface defines the contract for a view that handles the display of channel fine tune options.
        /// </summary>
        event Action<MetaChannelCategoryOption> OptionSelected;

        /// <summary>
        /// selectedOptionId is matched against the options to mark the current choice.
        /// </summary>
        void CreateOptionsList(MetaChannelCategoryOption[] options, int selectedOptionId);
    }
}
