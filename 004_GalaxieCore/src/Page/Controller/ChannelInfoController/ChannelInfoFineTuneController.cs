/*
 * Lists a channel's fine-tune categories, each with the label of its selected option. Tapping a
 * category wraps it in a MetaChannelOptionSelectionHelper whose OnOptionChange points back to
 * SelectionCallback, and the model then navigates to that category's page. When an option changes
 * there, the callback saves the choice through the model and updates the label in the row whose
 * category has the same Id. Row positions are taken to match the order of the Model.Categories
 * array, and both label updates depend on that.
 */
using System;
using Communication.Galaxie.Model;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public class ChannelInfoFineTuneController : GalaxieController<ChannelInfoFineTuneModel, IChannelInfoFineTuneView>, IChannelInfoPageController
    {
        
        public ChannelInfoFineTuneController(ChannelInfoFineTuneModel model, IChannelInfoFineTuneView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }
        
        public override string Title => Strings.FineTuneTitle;

        public Channel Channel
        {
            get => Model.Channel;
            set => Model.Channel = value;
        }
        
        protected override void SetupView()
        {
            base.SetupView();

            ViewHolder.CreateCategoriesList(Model.Categories);
            
            // Must run after CreateCategoriesList, because it addresses rows by their index.
            UpdateSelectedOptionText();
            
            ViewHolder.CategorySelected += OnClickCategory;

            if (DeviceUtils.IsTablet)
            {
                View.BackgroundColor = Colors.White;
                return;
            }

            Background = Background.Dark;
        }

        private void OnClickCategory(MetaChannelCategory category)
        {
            // The helper carries the category and a link back to this controller, so the category
            // page can report changes without knowing this class.
            var optionSelectionHelper = new MetaChannelOptionSelectionHelper(category)
            {
                OnOptionChange = SelectionCallback
            };

            Model.NavigateToFineTuneCategory(optionSelectionHelper);
        }

        /// <summary>
        /// The choice is saved before the lookup. If no category matches, the index is -1 and no
        /// row is redrawn, but the save has still happened. Example: when changedCategory.Id equals
        /// Categories[2].Id, row 2 gets the new label.
        /// </summary>
        private void SelectionCallback(MetaChannelCategory changedCategory)
        {
            Model.SaveOptionSelection(changedCategory);

            var categoryIndex = Array.FindIndex(Model.Categories, category => category.Id == changedCategory.Id);

            if (categoryIndex != -1)
            {
                ViewHolder.ChangeSelectedOption(changedCategory.SelectedOption.Label, categoryIndex);
            }

        }

        private void UpdateSelectedOptionText()
        {
            // Every category must have a non-null SelectedOption, or this loop throws during
            // setup.
            for (var i = 0; i < Model.Categories.Length; i++)
            {
                ViewHolder.ChangeSelectedOption(Model.Categories[i].SelectedOption.Label, i);
            }
        }
    }
}
