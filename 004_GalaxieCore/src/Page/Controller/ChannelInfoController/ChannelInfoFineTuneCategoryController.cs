/*
 * Shows the options of a single fine-tune category as a list with the current choice marked, and
 * passes each pick to the model's OnOptionSelect. The title and the OptionSelectionData helper
 * read and write through to the model. Tablets get a white view and phones get the dark
 * background.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public class ChannelInfoFineTuneCategoryController : GalaxieController<ChannelInfoFineTuneCategoryModel, IChannelInfoFineTuneCategoryView>
    {
        public ChannelInfoFineTuneCategoryController(ChannelInfoFineTuneCategoryModel model, IChannelInfoFineTuneCategoryView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title => Model.Title;
        public MetaChannelOptionSelectionHelper OptionSelectionData
        {
            get => Model.OptionSelectionData;
            set => Model.OptionSelectionData = value;
        }
        
        protected override void SetupView()
        {
            base.SetupView();

            // Category.SelectedOption must be non-null here, because its Id marks which option is
            // shown as chosen when the list is built.
            ViewHolder.CreateOptionsList(Model.Category.Options, Model.Category.SelectedOption.Id);
            ViewHolder.OptionSelected += Model.OnOptionSelect;

            // The return stops tablets from also receiving Background.Dark.
            if (DeviceUtils.IsTablet)
            {
                View.BackgroundColor = Colors.White;
                return;
            }

            Background = Background.Dark;
        }
        
    }
}
