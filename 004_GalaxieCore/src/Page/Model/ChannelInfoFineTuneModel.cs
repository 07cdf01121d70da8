/*
 * Backs the fine-tune page of the channel info screen and the page for one option category.
 * ChannelInfoFineTuneModel lists the channel's meta-channel categories, opens a category page with
 * a selection helper and saves one category's chosen option through the meta-channel manager.
 * ChannelInfoFineTuneCategoryModel reads its category from that helper, applies the user's option
 * to it and navigates back.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model {
    public class ChannelInfoFineTuneCategoryModel : LoadModel {
        private readonly ICommandManager commandManager;

        public ChannelInfoFineTuneCategoryModel(IUIThreadQueue uiThread, ICommandManager commandManager) : base(uiThread) {
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        /// <summary>
        /// OptionSelectionData must be assigned before Category or Title is read.
        /// </summary>
        public MetaChannelCategory Category => OptionSelectionData.CurrentCategory;
        public string Title => Category.Label;

        public MetaChannelOptionSelectionHelper OptionSelectionData { get; set; }

        public void OnOptionSelect(MetaChannelCategoryOption selectedOption) {
            // The option is applied to the helper before navigating back, so the previous page can
            // read it when it returns.
            OptionSelectionData.SelectOption(selectedOption);
            commandManager.NavigateBack();
        }
    }

    public class ChannelInfoFineTuneModel : ChannelInfoBaseModel {
        private readonly ICommandManager commandManager;
        private readonly IMetaChannelManager metaChannelManager;

        public ChannelInfoFineTuneModel(IUIThreadQueue uiThread, ICommandManager commandManager, IMetaChannelManager metaChannelManager) : base(uiThread) {
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.metaChannelManager = InstanceHolder.Hold(metaChannelManager);
        }

        /// <summary>
        /// Requires MetaChannelInfo; ChannelInfoModel adds the fine-tune page only when it is not
        /// null.
        /// </summary>
        public MetaChannelCategory[] Categories => Channel.MetaChannelInfo.CategoriesArray;
        public override string ModelId => "ChannelInfoFineTuneModel";

        public void NavigateToFineTuneCategory(MetaChannelOptionSelectionHelper optionSelectionData) {
            commandManager.NavigateToFineTuneCategory(optionSelectionData);
        }

        public void SaveOptionSelection(MetaChannelCategory category) {
            // Only the given category is sent, wrapped in a one-element array.
            metaChannelManager.SaveMetaChannelOptionsSelection(Channel, new MetaChannelCategory[] { category });
        }

        /// <summary>
        /// No channel properties are bound, so this page reads the channel directly.
        /// </summary>
        protected override void DoBindings(Binding binding) {

        }
    }
}
