/*
 * Drives the contact form. OnCreate fetches the selectable categories and prefills the email from
 * the account. SendContactUsCommand validates the fields, then posts the message. Status doubles
 * as a busy flag, so a send cannot start while categories or a previous send are still loading. On
 * success, a thank-you dialog's OK button returns the user to the page named by GoBackPage.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Command;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using System.Collections.Immutable;
using System.Linq;
using ContactUsCategory = Galaxie.Core.Data.Model.ContactUsCategory;

namespace Galaxie.Core.Page.Model
{
    public class ContactUsModel : LoadModel
    {
        private readonly IAccount account;
        private readonly IAlertMessage alertMessage;
        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly IRemoteQuery remoteQuery;
        /// <summary>
        /// The in-flight send; cancelled on a new send or on Dispose.
        /// </summary>
        private Promise<StingrayVoid, Error> sendPromise;
        /// <summary>
        /// Starts empty rather than null, so SelectCategory works before categories arrive.
        /// </summary>
        private IImmutableList<ContactUsCategory> categories = ImmutableList<ContactUsCategory>.Empty;

        public ContactUsModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            IRemoteQuery remoteQuery,
            IAccount account,
            IAlertMessage alertMessage,
            IDialogPresenter dialogPresenter)
            : base(uiThread)
        {
            this.remoteQuery = InstanceHolder.Hold(remoteQuery);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.account = InstanceHolder.Hold(account);
        }

        public IImmutableList<ContactUsCategory> Categories
        {
            get => categories;
            // Notifies on every assignment, even if the same list is assigned again.
            internal set
            {
                categories = value;
                NotifyPropertyChanged(nameof(Categories));
            }
        }

        public string Comment { get; set; }

        public string Email { get; set; }

        public ContactUsGoBackPage GoBackPage { get; set; }

        public string Name { get; set; }

        public ContactUsCategory SelectedCategory { get; set; }

        /// <summary>
        /// Status stays Loading until the categories request settles either way. A failure shows a
        /// non-dismissible network warning, and its only button navigates back.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            Status = LoadingStatus.Loading;

            var promise = remoteQuery.GetContactUsCategories();

            promise.OnThen += collection =>
                {
                    Categories = collection;
                    Status = LoadingStatus.Done;
                };

            promise.OnOtherwise += @void =>
                {
                    Status = LoadingStatus.Done;

                    var builder = DialogIconHelper.AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningNetwork)
                        .SetIsDismissible(false)
                        .SetMessage(Strings.ErrorCantConnectToServer)
                        .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Highlight, commandManager.NavigateBack));

                    dialogPresenter.Show(builder.Build());
                };

            // Prefills only a non-empty account email, so an existing value is not overwritten
            // with an empty one.
            if (!string.IsNullOrEmpty(account?.Email))
            {
                Email = account.Email;
            }
        }

        /// <summary>
        /// ElementAtOrDefault yields null for an out-of-range index. For example, index 3 or -1
        /// with three categories clears the selection, and sending is then rejected.
        /// </summary>
        public void SelectCategory(int index)
        {
            SelectedCategory = Categories?.ElementAtOrDefault(index);
        }

        public void SendContactUsCommand()
        {
            // Rejects a second tap while a send, or the initial category load, is in progress.
            if (Status == LoadingStatus.Loading) return;
            Status = LoadingStatus.Loading;

            // Checks run in a fixed order: category, name, email present, email format, comment.
            // Only the first failure is reported, and each failure resets Status to Done so the
            // user can retry.
            if (SelectedCategory == null)
            {
                ShowInvalidInformationWarningDialog(Strings.ContactUsSubjectNoSelected);
                Status = LoadingStatus.Done;
            }
            else if (string.IsNullOrEmpty(Name))
            {
                ShowInvalidInformationWarningDialog(Strings.NameEmpty);
                Status = LoadingStatus.Done;
            }
            else if (string.IsNullOrEmpty(Email))
            {
                ShowInvalidInformationWarningDialog(Strings.EmailEmpty);
                Status = LoadingStatus.Done;
            }
            else if (!StringUtils.IsValidEmail(Email))
            {
                // An email that is present but badly formed goes through the alert service instead
                // of the warning dialog.
                alertMessage.Display(new Error { ErrorType = ErrorType.InvalidEmailAddress });
                Status = LoadingStatus.Done;
            }
            else if (string.IsNullOrEmpty(Comment))
            {
                ShowInvalidInformationWarningDialog(Strings.ContactUsCommentEmpty);
                Status = LoadingStatus.Done;
            }
            else
            {
                sendPromise?.Cancel();
                sendPromise = remoteQuery.ContactUs(SelectedCategory, Email, Name, Comment);
                sendPromise.OnThen += @void =>
                {
                    Status = LoadingStatus.Done;

                    // Non-dismissible, so the user must press OK, which triggers the return
                    // navigation.
                    var builder = DialogIconHelper.AddDialogIcon(new StyledDialogBuilder().SetIsDismissible(false), DialogIconType.CustomerSupport)
                        .SetMessage(Strings.ThankYouFeedbackLabel)
                        .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Highlight, OnSentMessagePopupDismissed));

                    dialogPresenter.Show(builder.Build());
                };

                sendPromise.OnOtherwise += error =>
                {
                    Status = LoadingStatus.Done;
                    alertMessage.Display(error);
                };
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                sendPromise?.Cancel();
                sendPromise = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// GoBackPage values not listed here leave the user on the page after OK.
        /// </summary>
        private void OnSentMessagePopupDismissed()
        {
            switch (GoBackPage)
            {
                case ContactUsGoBackPage.SpecialOffersAgreement:
                    commandManager.GoBackToSpecialOffersAgreement();
                    break;
                case ContactUsGoBackPage.Menu:
                    commandManager.GoBackToMainPage();
                    break;
                case ContactUsGoBackPage.Private:
                    commandManager.NavigateBack();
                    break;
            }
        }

        /// <summary>
        /// The OK button has no action attached, so the user stays on the form to correct the
        /// field.
        /// </summary>
        private void ShowInvalidInformationWarningDialog(string message)
        {
            var builder = DialogIconHelper.AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningInvalidInformation)
                .SetIsDismissible(false)
                .SetMessage(message)
                .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Highlight, null));

            dialogPresenter.Show(builder.Build());
        }
    }
}
