/*
 * Drives the business landing page: an image carousel plus a username/password log-on form.
 * OnCreate starts the carousel loader, whose callback stores the items and raises a change
 * notification for the list. SubmitLogin requires both fields to be non-empty; otherwise it shows
 * a warning dialog and sends nothing. A valid submission sets Loading and subscribes to the
 * business log-on promise. On success a non-dismissible dialog hands off to log-on navigation. On
 * failure the error is logged, loading ends, and either the alert service or a generic error
 * dialog informs the user.
 */
using Galaxie.Core.Account;
using System.Collections.Generic;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using CarouselImageItem = Galaxie.Core.Data.Model.CarouselImageItem;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class BusinessLandingPageModel : LoadModel
    {
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;

        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly CarouselLoader loader;
        private readonly ILogOnNavigation logOnNavigation;
        /// <summary>
        /// Used only to block the developer settings page in production builds.
        /// </summary>
        private readonly IProductionBuild productionBuild;

        public BusinessLandingPageModel(IUIThreadQueue uiThread, ICommandManager commandManager,
            CarouselLoader loader, IDialogPresenter dialogPresenter, IAccountManager accountManager,
            ILogOnNavigation logOnNavigation, IProductionBuild productionBuild, IAlertMessage alertMessage) : base(
            uiThread)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.productionBuild = InstanceHolder.Hold(productionBuild);
            this.loader = InstanceHolder.Hold(loader);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
        }

        public List<CarouselImageItem> CarouselImageList { get; private set; }

        /// <summary>
        /// Returns without navigating in production builds, so developer settings are reachable
        /// only in other builds.
        /// </summary>
        public void NavigateToDevSettings()
        {
            if (productionBuild.IsProductionBuild)
            {
                return;
            }

            commandManager.NavigateToDevSettings();
        }

        public override void OnCreate()
        {
            base.OnCreate();

            loader.Load(OnCarouselLoaded);
        }

        public void SubmitLogin(string userName, string password)
        {
            // A null or empty value in either field shows the missing-information warning; Status
            // is not changed and no request is sent.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                dialogPresenter.Show(
                    new StyledDialogBuilder()
                        .AddDialogIcon(DialogIconType.WarningInvalidInformation)
                        .SetIsDismissible(false)
                        .SetMessage(Strings.MissingInformationText)
                        .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Bold, null))
                        .Build());
            }
            else
            {
                Status = LoadingStatus.Loading;
                LogOn(userName, password);
            }
        }

        private void LogOn(string userName, string password)
        {
            Promise<StingrayVoid, Error> promise =
                accountManager.LogOnBusinessUsernamePassword(userName, password);

            // On success, loading is not ended here; the success dialog's OK button and its
            // default cancel action both call ContinueLogOnNavigation, so closing the dialog
            // either way moves the flow on.
            promise.OnThen += @void =>
            {
                dialogPresenter.Show(
                    new StyledDialogBuilder()
                        .AddDialogIcon(DialogIconType.BusinessLogin)
                        .SetIsDismissible(false)
                        .SetTitle(Strings.LoginSuccessTitle)
                        .SetMessage(Strings.LoginSuccessMessage)
                        .SetDefaultCancelAction(logOnNavigation.ContinueLogOnNavigation)
                        .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Bold, logOnNavigation.ContinueLogOnNavigation))
                        .Build());
            };

            promise.OnOtherwise += error =>
            {
                // Failures are logged with the server message before the user sees anything.
                Logs.Error("Login Error: " + error.Message, "galaxie_ui");
                Status = LoadingStatus.Done;

                // When Display returns false for this error, a generic login error dialog is shown
                // instead.
                if (!alertMessage.Display(error))
                {
                    dialogPresenter.Show(
                        new StyledDialogBuilder()
                            .AddDialogIcon(DialogIconType.WarningGeneric)
                            .SetIsDismissible(false)
                            .SetTitle(Strings.LoginErrorTitle)
                            .SetMessage(Strings.LoginErrorMessage)
                            .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Bold, null))
                            .Build());
                }
            };
        }

        private void OnCarouselLoaded(List<CarouselImageItem> carouselItems)
        {
            // A null result from the loader becomes an empty list, so the bound carousel never
            // receives null.
            CarouselImageList = carouselItems ?? new List<CarouselImageItem>();
            // The auto-property setter raises nothing, so the change is announced here by name.
            NotifyPropertyChanged("CarouselImageList");
        }
    }
}
