/*
 * Lists the stored profiles the user can pick after authentication, on top of the shared
 * profile-selection logic in ProfileSelectionBaseModel. When the base reports a loaded provider,
 * ProviderLoaded builds the cell list and stores it in ItemList. It then decides between showing
 * the list or a continue button, and sets an explanatory label to match. Each list cell carries a
 * delegate that selects its own profile. The cells are disposed whenever the list is replaced or
 * the model is disposed.
 */
using Stingray.UI.Widget;


using Stingray.UI.Threading;
using System.Globalization;
using System.Linq;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using System.Collections.Generic;
using System.Collections.Immutable;
using Stingray.UI.ViewModel;
using System.ComponentModel;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class PermanentProfileSelectionModel : ProfileSelectionBaseModel, IListable<ICellModel>, INotifyPropertyChanged
    {
        private string directionLabel;
        private IImmutableList<ICellModel> profilesListItems;

        private bool? showContinueButton;
      

        public PermanentProfileSelectionModel(IUIThreadQueue uiThread, IAccount account, IProfileManager profileManager,
            ILogOnNavigation logOnNavigation, IAlertMessage alertMessage) :
            base(uiThread, account, profileManager, logOnNavigation, alertMessage)
        {
        }

        public string EmptyListItemText => "";

        public string DirectionLabel
        {
            get => directionLabel;
            private set
            {
                directionLabel = value;
                NotifyPropertyChanged(nameof(DirectionLabel));
            }
        }

        /// <summary>
        /// The setter disposes the cells of the previous list before storing the new one, then
        /// marks loading as Done. Assigning a list is therefore what ends the loading state.
        /// </summary>
        public IImmutableList<ICellModel> ItemList
        {
            get => profilesListItems;
            protected set
            {
                ClearProfileBindinds();
                profilesListItems = value;
                NotifyPropertyChanged(nameof(ItemList));
                Status = LoadingStatus.Done;
            }
        }

        public bool? ShowContinueButton
        {
            get => showContinueButton;
            private set
            {
                showContinueButton = value;
                NotifyPropertyChanged(nameof(ShowContinueButton));
            }
        }

        public void AccessoryAction(string id, int position, object anchorView)
        {
        }

        /// <summary>
        /// Casts the cell at the given position to ProfileCellModel and selects its profile. The
        /// cast throws if that cell is another ICellModel type.
        /// </summary>
        public void ListPrimaryAction(int position, object anchorView)
        {
            ProfileCellModel profile = (ProfileCellModel)ItemList[position];
            SelectProfileCommand(profile.Profile);
        }

        /// <summary>
        /// Passes null to SelectProfileCommand instead of a particular profile.
        /// </summary>
        public void SelectPermanentProfileAndContinueNavigation()
        {
            SelectProfileCommand(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                ClearProfileBindinds();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// If ShowProfileList is true, the list is shown with the selection explanation and the
        /// continue button is hidden. Otherwise the continue button is shown, and the label uses
        /// AuthnSuccessSubscriptionLabel formatted with the selected provider's name in the current
        /// culture.
        /// </summary>
        protected override void ProviderLoaded()
        {
            base.ProviderLoaded();
            ItemList = BuildList().ToImmutableList();

            bool profilesAvailable = ShowProfileList == true;
            ShowContinueButton = !profilesAvailable;
            DirectionLabel = profilesAvailable == true ? Strings.ProfileSelectionExplanationLabel :
                string.Format(CultureInfo.CurrentCulture, Strings.AuthnSuccessSubscriptionLabel, SelectedProvider.Name);
        }

        /// <summary>
        /// Returns an empty list when the collection has no profiles or when the account logged on
        /// through an Operator source. Otherwise it keeps only the profiles accepted by
        /// LogOnSourcesCondition.
        /// </summary>
        private List<ICellModel> BuildList()
        {
            List<ICellModel> profilesListItems = new List<ICellModel>();
            
            if (ProfileCollection.Collection.Count > 0 && Account.LogOnSource != Communication.Galaxie.LogOnType.Operator)
            {
                var profileList = from localProfile in ProfileCollection.Collection

                    where LogOnSourcesCondition(localProfile)

                    select GalaxieListItemDataFactory.CreateProfileListItemData(delegate(object anchor)
                    {
                        // Each delegate captures its own localProfile, so tapping a cell selects
                        // that cell's profile.
                        SelectProfileCommand(localProfile);

                    }, ProfileMode.Selection, localProfile);

                profilesListItems.AddRange(profileList);
            }
           

            return profilesListItems;
        }

        /// <summary>
        /// Disposes every cell of the current list. It returns early when no list has been assigned
        /// yet, which happens on the first ItemList assignment.
        /// </summary>
        void ClearProfileBindinds()
        {
            if (ItemList == null)
            {
                return;
            }

            foreach (ICellModel profile in profilesListItems)
            {
                profile.Dispose();
            }
        }
    }
}
