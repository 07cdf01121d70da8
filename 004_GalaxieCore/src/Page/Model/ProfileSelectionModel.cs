/*
 * Backs the profile-selection list: it builds one cell per profile from the profile manager's
 * collection, plus a trailing create-profile row while the profile limit allows it. Each profile
 * row can select its profile or open a menu to rename, reset or delete it. Those actions show
 * confirmation dialogs before sending requests through the profile manager. OnCreate must run
 * before Resume, because every method reads profileCollection. Between Resume and Pause, changes
 * to the collection rebuild the list or toggle the create row. Status is Loading while a request
 * runs, and the rename, reset, delete and select actions are ignored until it returns to Done.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using ProfileCollection = Galaxie.Core.Data.Model.ProfileCollection;
using UserProfile = Galaxie.Core.Data.Model.UserProfile;

namespace Galaxie.Core.Page.Model
{
    public class ProfileSelectionModel : ListModel<ICellModel>
    {
        /// <summary>
        /// Passed as the rename dialog's MaxInputLength.
        /// </summary>
        private const int MAX_PROFILE_NAME_LENGTH = 18;
        /// <summary>
        /// Shared button without a callback, reused by every dialog that only needs to close.
        /// </summary>
        private readonly DialogButton basicCancelButton = new DialogButton(StingrayStrings.Cancel, DialogButtonStyle.Neutral);
        private readonly DialogButton basicOkButton = new DialogButton(StingrayStrings.OK, DialogButtonStyle.Accept);
        private readonly IAccount account;
        private readonly IAlertMessage alertMessage;
        private readonly IContextualMenuHelper contextualMenuHelper;
        private readonly IDialogPresenter dialogPresenter;
        private readonly PopupMenuBuilder popupMenuBuilder;
        private readonly IProfileManager profileManager;
        private readonly ISegmentLogger segmentLogger;
        /// <summary>
        /// Kept by reference so OnPropertyChanged can look up, add or remove this exact row without
        /// rebuilding the list. BuildList replaces it on every rebuild.
        /// </summary>
        private CellModel createProfileLabelItem;
        private ProfileCollection profileCollection;
        private IImmutableList<ICellModel> profilesListItems;
        /// <summary>
        /// Holds only the create-profile request, so a new create cancels the previous one and
        /// Dispose can cancel it. The other requests are kept in locals.
        /// </summary>
        private Promise<StingrayVoid, Error> promise;

        public ProfileSelectionModel(IUIThreadQueue uiThread, IProfileManager profileManager, IAccount account,
            IDialogPresenter dialogPresenter, IAlertMessage alertMessage, PopupMenuBuilder popupMenuBuilder,
            IContextualMenuHelper contextualMenuHelper, ISegmentLogger segmentLogger)
            : base(uiThread)
        {
            this.profileManager = InstanceHolder.Hold(profileManager);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.popupMenuBuilder = InstanceHolder.Hold(popupMenuBuilder);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
            this.account = InstanceHolder.Hold(account);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }

        public override IImmutableList<ICellModel> ItemList
        {
            get
            {
                return profilesListItems;
            }

            protected set
            {
                // Disposes the cells of the list being replaced before the new list is stored.
                // Each full rebuild therefore retires the previous cells.
                ClearProfileBindinds();
                profilesListItems = value;
                NotifyPropertyChanged(nameof(ItemList));
                Status = LoadingStatus.Done;
            }
        }

        public void CreateProfileCommand()
        {
            // Only the profile limit is checked here; unlike the other commands, a running request
            // does not block a create.
            if (CanCreateProfile())
            {
                Status = LoadingStatus.Loading;
                promise?.Cancel();
                promise = profileManager.CreateProfile();
                promise.OnThen += OnCreateProfileDone;
                promise.OnOtherwise += OnPromiseError;
            }
        }

        /// <summary>
        /// Builds the long-press menu for one profile; the rename and reset handlers are always
        /// passed.
        /// </summary>
        public IList<PopupMenuItem> GetProfileSelectionMenu(UserProfile profile)
        {
            Action<string> deleteCallback = null;

            // With a single profile, null is passed in place of the delete handler, so this model
            // gives no way to delete the last profile.
            if (profileCollection.Collection.Count > 1)
            {
                deleteCallback = DeleteProfileButtonClick;
            }

            return popupMenuBuilder.GetProfileSelectionMenuOptions(profile, RenameProfileButtonClick,
                ResetProfileButtonClick, deleteCallback);
        }

        public override void OnCreate()
        {
            // Caches the collection; Register, BuildList and CanCreateProfile all read this field.
            base.OnCreate();

            profileCollection = profileManager.Profiles;
        }

        public override void Pause()
        {
            base.Pause();
            // Stops listening while paused; Resume rebuilds the list to pick up any changes made
            // in the meantime.
            Unregister();
        }

        public override void Resume()
        {
            base.Resume();
            Register();

            // Assigning through the setter disposes the old cells, notifies listeners and sets
            // Status to Done.
            ItemList = BuildList().ToImmutableList();
        }

        public UserProfile UserProfileForPosition(int position)
        {
            // The position must point at a profile row, because the cast expects a
            // ProfileCellModel there.
            return ((ProfileCellModel)ItemList[position]).Profile;
        }

        internal bool CanCreateProfile()
        {
            // For example, 3 profiles with MaxAllowedNbr 5 gives true, and 5 profiles gives false.
            return profileCollection.Collection.Count < profileCollection.MaxAllowedNbr;
        }

        internal void DeleteProfileButtonClick(string profileId)
        {
            // Clicks made while a request is running are ignored, so no dialog opens.
            if (LoadingStatus.Loading != Status)
            {
                var profileToDelete = profileCollection.Collection.Where(p => p.Id == profileId).ToList().FirstOrDefault();

                // Deletion is refused only for a permanent profile whose id matches the account's
                // PermanentUserProfileId. A non-permanent profile, or another user's permanent
                // profile, can be deleted.
                var shouldAllowDeletion = !profileToDelete.IsPermanent ||
                                          account.PermanentUserProfileId != profileToDelete.Id;

                StyledDialogBuilder systemDialogBuilder = new StyledDialogBuilder();
                if (shouldAllowDeletion)
                {
                    // Non-dismissible confirmation; another user's permanent profile gets its own
                    // warning text. The request is sent only from the destructive button.
                    systemDialogBuilder
                        .AddDialogIcon(DialogIconType.WarningProfile)
                        .SetIsDismissible(false)
                        .SetMessage(profileToDelete.IsPermanent ? Strings.DeleteAnotherUserPermanentProfileConfirmation : Strings.DeleteProfileConfirmation)
                        .AddButton(new DialogButton(Strings.DeleteProfileLabel, DialogButtonStyle.Destructive,
                            delegate { SendDeleteProfileCommand(profileId); }))
                        .AddButton(basicCancelButton);
                }
                else
                {
                    // Informational dialog with only OK, so the account's own permanent profile
                    // cannot be deleted from here.
                    systemDialogBuilder
                        .AddDialogIcon(DialogIconType.WarningProfile)
                        .SetIsDismissible(false)
                        .SetMessage(Strings.DeleteCurrentUserPermanentProfileConfirmation)
                        .AddButton(basicOkButton);
                }

                dialogPresenter.Show(systemDialogBuilder.Build());
            }
        }

        internal void RenameProfileButtonClick(UserProfile profile)
        {
            if (LoadingStatus.Loading != Status)
            {
                // The text field starts with the current name, and its callback sends the entered
                // name. Empty input is dropped later in SendUpdateProfileNameCommand.
                var systemDialogBuilder = new StyledDialogBuilder()
                    .AddDialogIcon(DialogIconType.WarningProfile)
                    .SetTitle(Strings.RenameProfile)
                    .AddButton(basicOkButton)
                    .AddButton(basicCancelButton)
                    .SetTextField(new DialogTextField(newName => { SendUpdateProfileNameCommand(profile.Id, newName); })
                    {
                        MaxInputLength = MAX_PROFILE_NAME_LENGTH,
                        DefaultInputValue = profile.Name
                    });

                dialogPresenter.Show(systemDialogBuilder.Build());
            }
        }

        internal void ResetProfileButtonClick(string profileId)
        {
            if (LoadingStatus.Loading != Status)
            {
                // The reset request is sent only when the destructive button is pressed; cancel
                // just closes the dialog.
                var systemDialogBuilder = new StyledDialogBuilder()
                    .AddDialogIcon(DialogIconType.WarningProfile)
                    .SetIsDismissible(false)
                    .SetMessage(Strings.ResetProfileConfirmation)
                    .AddButton(new DialogButton(Strings.ResetProfileLabel, DialogButtonStyle.Destructive,
                        delegate { SendResetProfileCommand(profileId); }))
                    .AddButton(basicCancelButton);

                dialogPresenter.Show(systemDialogBuilder.Build());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                promise?.Cancel();
                promise = null;
                Unregister();
                // Disposes the cells still in the list, because no later setter call will do it.
                ClearProfileBindinds();
            }

            base.Dispose(disposing);
        }

        private IList<ICellModel> BuildList()
        {
            var itemList = new List<ICellModel>();

            // Recreated on every rebuild, so OnPropertyChanged always compares against the row in
            // the current list.
            createProfileLabelItem =
                GalaxieListItemDataFactory.CreateCustomItemData(Strings.CreateProfile, null, null,
                    ItemType.ProfileCreation);

            // An empty collection yields an empty list, with no create-profile row.
            if (profileCollection.Collection.Count > 0)
            {
                // Each cell's primary action selects the profile captured for that cell.
                foreach (var profileItem in profileCollection.Collection.Select(localProfile =>
                             GalaxieListItemDataFactory.CreateProfileListItemData(anchor => { SelectProfileCommand(localProfile); },
                                 ItemType.Profile, localProfile)))
                {
                    // The secondary action opens the profile menu, titled with the profile name
                    // and anchored on the pressed UI element.
                    profileItem.SecondaryAction = anchor =>
                    {
                        contextualMenuHelper.ShowGenericPopupMenuWithHeader(
                            GetProfileSelectionMenu(profileItem.Profile), profileItem.Profile.Name,
                            ((IUIElement)anchor).ToAnchor(), true);
                    };
                    itemList.Add(profileItem);
                }

                // The create row always goes last. For example, 3 profiles under a limit of 5 give
                // 4 rows, and 5 profiles give 5.
                if (CanCreateProfile())
                {
                    itemList.Add(createProfileLabelItem);
                }
            }

            return itemList;
        }

        private void ClearProfileBindinds()
        {
            if (ItemList != null)
            {
                foreach (var item in profilesListItems)
                {
                    ((IDisposable)item).Dispose();
                }
            }
        }

        private void LoadingDone(StingrayVoid obj)
        {
            Status = LoadingStatus.Done;
        }
        
        private void OnCreateProfileDone(StingrayVoid obj)
        {
            LoadingDone(obj);
            // Logs the profile count as read after the request completes.
            segmentLogger.Track(new LogProfileCreated(profileCollection.Collection.Count));
        }
        
        private void OnDeleteProfileDone(StingrayVoid obj)
        {
            LoadingDone(obj);
            segmentLogger.Track(new LogProfileDeleted(profileCollection.Collection.Count));
        }

        private void OnProfilesChanged()
        {
            ItemList = BuildList().ToImmutableList();
        }

        /// <summary>
        /// Shared failure handler: it ends loading and shows the error. The list is left as it is.
        /// </summary>
        private void OnPromiseError(Error error)
        {
            Status = LoadingStatus.Done;
            alertMessage.Display(error);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A change to the limit only adds or removes the create row, so the profile cells are
            // kept.
            if ("MaxAllowedNbr" == propertyChangedEventArgs.PropertyName)
            {
                var itemList = new List<ICellModel>(ItemList.ToList());
                if (CanCreateProfile())
                {
                    // The Contains check stops the create row from being appended twice when the
                    // limit changes again.
                    if (!itemList.Contains(createProfileLabelItem))
                    {
                        itemList.Add(createProfileLabelItem);
                    }
                }
                else
                {
                    itemList.Remove(createProfileLabelItem);
                }

                // The reused cells stay alive, so the list is replaced without disposing them.
                profilesListItems = itemList.ToImmutableList();
                NotifyPropertyChanged(nameof(ItemList));
                Status = LoadingStatus.Done;
            }
            else if ("Collection" == propertyChangedEventArgs.PropertyName)
            {
                // A change to the collection rebuilds every cell, and the setter disposes the old
                // ones.
                OnProfilesChanged();
            }
        }

        private void Register()
        {
            profileCollection.PropertyChanged += OnPropertyChanged;
        }

        private void SelectProfileCommand(UserProfile userProfile)
        {
            // Ignored when the profile is already current or another request is running.
            if (userProfile.IsCurrentProfile != true && Status != LoadingStatus.Loading)
            {
                Status = LoadingStatus.Loading;

                segmentLogger.Track(new LogProfileSwitched());
                
                var profilePromise = profileManager.SelectProfile(userProfile.Id);
                profilePromise.OnThen += LoadingDone;
                profilePromise.OnOtherwise += OnPromiseError;
            }
        }

        private void SendDeleteProfileCommand(string profileId)
        {
            Status = LoadingStatus.Loading;
            var deletePromise = profileManager.DeleteProfile(profileId);
            deletePromise.OnThen += OnDeleteProfileDone;
            deletePromise.OnOtherwise += OnPromiseError;
        }

        private void SendResetProfileCommand(string profileId)
        {
            Status = LoadingStatus.Loading;
            
            segmentLogger.Track(new LogProfileReset());

            var resetPromise = profileManager.ResetProfile(profileId);
            resetPromise.OnThen += LoadingDone;
            resetPromise.OnOtherwise += OnPromiseError;
        }

        private void SendUpdateProfileNameCommand(string profileId, string newName)
        {
            // Null or empty names return early, so nothing is logged and Status is unchanged.
            if (string.IsNullOrEmpty(newName))
            {
                return;
            }

            // Logged before the request, so a rename that then fails is still tracked.
            segmentLogger.Track(new LogProfileRenamed());

            Status = LoadingStatus.Loading;
            var updatePromise = profileManager.UpdateProfile(profileId, newName);
            updatePromise.OnThen += LoadingDone;
            updatePromise.OnOtherwise += OnPromiseError;
        }

        private void Unregister()
        {
            profileCollection.PropertyChanged -= OnPropertyChanged;
        }
    }
}
