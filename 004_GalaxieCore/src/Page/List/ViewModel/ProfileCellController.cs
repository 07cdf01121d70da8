/*
 * Drives a list cell that shows one user profile. The bindings push the model's profile name and
 * current-profile flag into the ProfileCellView, and an accessory click hands the profile plus a
 * popup anchor to AccessoryElementAction. ShowAccessory is read in two places: when the cell is
 * created, to hide the anchor, and on each current-flag update, to pick the text colour.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class ProfileCellController : CrossCellWithAccessoryController<Data.Model.UserProfile>
    {
        #region -----  Module - Property -----
        /// <summary>
        /// Only read in OnCellCreated and UpdateIsCurrentProfile, so it has to be set before the
        /// cell is created to hide the anchor.
        /// </summary>
        public bool              ShowAccessory { get; set;}
        #endregion
        
        #region -----  Module - Field -----

        private readonly IProfileCellView profileCellView = new ProfileCellView();

        #endregion
        
        
        #region -----  Module - Method -----
        
        protected override void Dispose(bool disposing)
        {
            // Drops the caller's delegate before base disposal so the controller stops holding it.
            AccessoryElementAction = null;
            
            base.Dispose(disposing);
        }
        
        protected override void DoBinding(Binding bindingView)
        {
            bindingView.Bind<Model.ProfileCellModel, string          >(pm => pm.ProfileName,     action: UpdateProfileName);
            bindingView.Bind<Model.ProfileCellModel, bool?           >(pm => pm.IsCurrentProfile,     action: UpdateIsCurrentProfile);
        }

        protected override void OnAccessoryElementClick()
        {
            // Passes the underlying profile and the anchor converted with ToAnchor, so the
            // receiver can open a menu next to the accessory.
            AccessoryElementAction(ProfileCellModel.Profile, CrossCellViewHolder.PopupMenuAnchor.ToAnchor());
        }

        protected override void OnCellCreated()
        {
            base.OnCellCreated();

            if (!ShowAccessory)
            {
                // GONE takes the anchor out of the layout rather than just hiding it.
                CrossCellViewHolder.PopupMenuAnchor.Visibility = Visibility.GONE;
            }
        }

        #endregion
        
        
        #region -----  Local - Property -----
        
        protected override ICrossCellWithAccessoryViewHolder CrossCellViewHolder => profileCellView;

        private Model.ProfileCellModel            ProfileCellModel     => (Model.ProfileCellModel)CellModel;

        #endregion
        
        
        #region -----  Local - Method -----
        
        private void UpdateIsCurrentProfile(bool? old_value, bool? value)
        {
            // Null counts as not current. For example, true shows the check icon with StingrayBlue
            // text, while false with ShowAccessory off leaves the icon INVISIBLE (still taking its
            // space) and uses White text.
            if (value is true)
            {
                profileCellView.CheckedIcon.Visibility = Visibility.VISIBLE;
                profileCellView               .ProfileName.TextColor = Colors.StingrayBlue;
            }
            else
            {
                profileCellView.CheckedIcon.Visibility = Visibility.INVISIBLE;
                // The non-current colour depends on whether the accessory is shown: GrayDark4D
                // with it, White without.
                profileCellView               .ProfileName.TextColor = ShowAccessory ? Colors.GrayDark4D : Colors.White;
            }
        }
        
        private void UpdateProfileName(string oldValue, string value)
        {
            profileCellView.ProfileName.Text = value;
        }

        #endregion
    }
}
