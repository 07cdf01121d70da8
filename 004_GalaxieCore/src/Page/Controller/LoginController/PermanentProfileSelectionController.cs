/*
 * Lets the user pick a permanent profile from a list and continue. A list adapter builds profile
 * cells through the cell controller factory and sizes them per device. A provider behaviour shows
 * provider branding in the view's provider container, falling back to the page's native element
 * when that container is absent. The model's nullable ShowContinueButton decides which of the
 * continue and create buttons is visible and which title is shown. Whenever that flag changes, the
 * title is pushed to both the header components and the navigation header.
 */
using System;

using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;

using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

using Visibility = Stingray.UI.Property.Interface.Visibility;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class PermanentProfileSelectionController :
        GalaxieController<PermanentProfileSelectionModel, IPermanentProfileSelectionView>
    {
        private readonly ICellControllerFactory cellControllerFactory;
        /// <summary>
        /// Null until UpdateButtonVisibility picks a title; meanwhile Title reads it as an empty
        /// string.
        /// </summary>
        private string title;

        public PermanentProfileSelectionController(
            PermanentProfileSelectionModel model,
            IPermanentProfileSelectionView viewHolder,
            ControllerConstructorParams constructorParams,
            ICellControllerFactory cellControllerFactory) : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
        }

        public override string Title => title ?? "";

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            // Each change of ShowContinueButton re-evaluates button visibility and the title
            // together.
            bindingView.Bind<PermanentProfileSelectionModel>(m => m.ShowContinueButton, UpdateButtonVisibility);
            bindingView.Bind<PermanentProfileSelectionModel>(m => m.DirectionLabel, UpdateDirectionLabel);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            // The adapter calls CreateCell and GetCellHeight for each item, and ListBehavior joins
            // the list element and adapter to the controller's behaviours.
            var listAdapter = new ListAdapter(CreateCell, GetCellHeight);
            IListElement listElement = ViewHolder.ProfileList;
            listElement.SetAdapter(listAdapter);

            var listBehavior = new ListBehavior(listElement, listAdapter);
            AddBehaviour(listBehavior);

            var uiElementProviderBehavior = new UIElementProviderBehavior(false, UIElementProviderBehavior.BackgroundTheme.Dark)
            {
                ProviderChanged = () =>
                {
                    // Without a logo Uri, an existing provider container is centred and made
                    // transparent.
                    if (Model.ProviderLogoColor?.Uri == null && ViewHolder.ProviderContainer != null)
                    {
                        ViewHolder.ProviderContainer.WidthMode = Stingray.UI.Property.Interface.SizeMode.CENTER;
                        ViewHolder.ProviderContainer.BackgroundColor = Color.TRANSPARENT;
                    }
                }
            };

            // When the view has no provider container, the page's native element is used as the
            // context instead.
            uiElementProviderBehavior.SetContext(ViewHolder.ProviderContainer ?? (IUIElementContainer)View.NativeElement, Model);
            AddBehaviour(uiElementProviderBehavior);
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();
            ViewHolder.DirectionLabel.Text = Model.DirectionLabel;
            // Both buttons run the same model command; they differ only in visibility. With true
            // only ContinueButton shows, with false only CreateButton shows, and with null both
            // are Gone.
            ViewHolder.ContinueButton.Visibility = Model.ShowContinueButton == true ? Visibility.Visible : Visibility.Gone;
            ViewHolder.ContinueButton.SetClickAction(Model.SelectPermanentProfileAndContinueNavigation);
            ViewHolder.CreateButton.Visibility = Model.ShowContinueButton == false ? Visibility.Visible : Visibility.Gone;
            ViewHolder.CreateButton.SetClickAction(Model.SelectPermanentProfileAndContinueNavigation);
        }

        private ICellController CreateCell(ICellModel data)
        {
            // Returns null for any item type other than PROFILE_CELL.
            ICellController cellController = null;

            if (data.ItemType == (int)ListViewItemType.PROFILE_CELL)
            {
                cellController = cellControllerFactory.CreateCellController<ProfileCellController>();
                
                var profileCellController = (ProfileCellController)cellController;
                // Profile cells on this page are shown without an accessory.
                profileCellController.ShowAccessory = false;
            }

            return cellController;
        }

        private float GetCellHeight(ICellModel data)
        {
            var height = 0.0f;

            if (data.ItemType == (int)ListViewItemType.PROFILE_CELL)
            {
                // Profile cells are 70 units high on tablets and 46 otherwise; every other item
                // type gets a height of 0.
                height = DeviceUtils.IsTablet ? 70f : 46f;
            }

            return height;
        }

        private void UpdateButtonVisibility()
        {
            // A null flag hides both buttons, because !null stays null and ?? turns it into false,
            // matching the null case in SetupView.
            ViewHolder.ContinueButton.Visibility = Model.ShowContinueButton ?? false ? Visibility.Visible : Visibility.Gone;
            ViewHolder.CreateButton.Visibility = !Model.ShowContinueButton ?? false ? Visibility.Visible : Visibility.Gone;
            // A null flag leaves the title empty.
            title = Model.ShowContinueButton == null
                ? null
                : Model.ShowContinueButton.Value
                    ? Strings.PermanentProfileSelectionNewUserPageTitle
                    : Strings.PermanentProfileSelectionOldUserPageTitle;

            UpdateTitle();
        }

        private void UpdateDirectionLabel()
        {
            ViewHolder.DirectionLabel.Text = Model.DirectionLabel;
        }

        private void UpdateTitle()
        {
            // Sets the title on both the header components and the navigation header, so the two
            // show the same value.
            HeaderComponents.Title = Title;
            NavigationController.Header.SetTitle(Title);
        }
    }
}
