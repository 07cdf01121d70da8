/*
 * Lists the user's profiles plus a button to create a new one, with selection highlighting and
 * keyboard handling added as behaviors. Each profile cell's accessory opens a popup menu that the
 * model builds for that profile, headed by the profile's name. The create button calls the model's
 * create command. Cell heights depend on item type and device, and the background is white on both
 * tablet and phone.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class ProfileSelectionController : GalaxieController<ProfileSelectionModel, IProfileSelectionView>
    {
        readonly ICellControllerFactory cellControllerFactory;
        readonly IContextualMenuHelper contextualMenuHelper;
        /// <summary>
        /// Injected behavior that OnCreateBehaviour initializes against this controller's view.
        /// </summary>
        readonly KeyboardBaseBehavior keyboardBehavior;

        public ProfileSelectionController(ProfileSelectionModel model, IProfileSelectionView viewHolder, ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, KeyboardBaseBehavior keyboardBehavior, IContextualMenuHelper contextualMenuHelper) : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
            this.keyboardBehavior = InstanceHolder.Hold(keyboardBehavior);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
        }
        
        public override string Title => Strings.ProfileSelectionLabel;

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            // The adapter is asked to highlight the selection and is given the view's
            // empty-message element.
            IListAdapter adapter = new ListAdapter(
                CreateCell,
                GetCellHeight)
            {
                EmptyElement = ViewHolder.ListResultView.EmptyMessage,
                HighlightSelection = true,
            };

            IListBehavior listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, adapter);
            AddBehaviour(listBehavior);

            // The keyboard behavior is initialized with the view as a container and given this
            // controller before it is added, after the list behavior.
            keyboardBehavior.Initialize(View as IUIElementContainer);
            keyboardBehavior.Controller = this;
            AddBehaviour(keyboardBehavior);
        }

        protected override void SetupView()
        {
            base.SetupView();

            // Tablets color the view itself, while phones set the page background; both use white.
            if (Stingray.UI.Device.DeviceUtils.IsTablet)
            {
                View.BackgroundColor = Constant.UI.Colors.White;
            }
            else
            {
                Background = Page.Background.White;
            }
        }

        /// <summary>
        /// A profile item gets a cell with its accessory shown, and the create entry becomes a
        /// button cell. Other item types yield null.
        /// </summary>
        ICellController CreateCell(ICellModel data)
        {
            ICellController controller = null;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.Profile:
                    controller = cellControllerFactory.CreateCellController<ProfileCellController>();
                    ((ProfileCellController) controller).ShowAccessory = true;
                    ((ProfileCellController) controller).AccessoryElementAction = (profile, anchor) =>
                    {
                        // The menu is requested from the model for the profile that the cell
                        // passes in, at click time.
                        contextualMenuHelper.ShowGenericPopupMenuWithHeader(
                            Model.GetProfileSelectionMenu(profile),
                            profile.Name,
                            anchor,
                            true);
                    };
                    break;
                // The button's click is wired straight to the model's create-profile command.
                case ListItemType.CreateNewProfileButton:
                    controller = cellControllerFactory.CreateCellController<ButtonCellController>();
                    ((ButtonCellController) controller).OnButtonClick = Model.CreateProfileCommand;
                    break;
            }
            return controller;
        }

        /// <summary>
        /// A profile row is 70 high on tablet and 46 otherwise. The create button is always 80, and
        /// other types get 0.
        /// </summary>
        float GetCellHeight(ICellModel data)
        {
            float height = 0;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.Profile:
                    height = Stingray.UI.Device.DeviceUtils.IsTablet 
                        ? 70
                        : 46;
                    break;
                case ListItemType.CreateNewProfileButton:
                    height = 80;
                    break;
            }
            return height;
        }
    }
}
