/*
 * Drives the splash page's session start-up and its retry and support actions. CommandConnect sets
 * Status to Loading, hides the reconnect button and starts InitGalaxieSession. That method first
 * runs a one-time preference migration, then awaits the session initializer. A success hands off
 * to logon navigation, a cancel restarts the attempt, and any other result goes to OnInitError.
 * OnInitError logs a page event, then either shows a dialog or resets the initializer and brings
 * back the reconnect button. Status, hasReconnectButton and isDisposed are the state these steps
 * share.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;
using static Communication.Galaxie.AppBrand;
using static Galaxie.Core.Setup.AppInformation;
using static Galaxie.Core.Setup.InitSessionResult.ResultType;

namespace Galaxie.Core.Page.Model
{
    public class SplashModel : LoadModel
    {
        private readonly IAlertMessage alertMessage;
        private readonly ICommandManager commandManager;
        private readonly string contactUsEmail;
        private readonly IEmailSupport emailSupport;
        private readonly IGalaxieSessionInitializer galaxieSessionInitializer;
        private readonly ILogEvents logEvents;
        private readonly ILogOnNavigation logOnNavigation;
        private readonly IProductionBuild productionBuild;
        private readonly IUserPreference userPreference;
        private readonly IPhoenixLogger phoenixLogger;
        private readonly IUrlOpener urlOpener;
        /// <summary>
        /// Backing field for HasReconnectButton: set true on failed initialization and cleared when
        /// connecting or on login completion.
        /// </summary>
        private bool hasReconnectButton;
        /// <summary>
        /// Set by Dispose and checked after the await, so a session result that arrives after the
        /// page is torn down is dropped.
        /// </summary>
        private bool isDisposed;

        public SplashModel(IUIThreadQueue uiThread, ICommandManager commandManager, ILogEvents logEvents,
            ILogOnNavigation logOnNavigation, IAlertMessage alertMessage,
            IGalaxieSessionInitializer galaxieSessionInitializer, IEmailSupport emailSupport,
            IProductionBuild productionBuild, IUserPreference userPreference, IPhoenixLogger phoenixLogger, IUrlOpener urlOpener) : base(uiThread)
        {
            this.galaxieSessionInitializer = InstanceHolder.Hold(galaxieSessionInitializer);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.emailSupport = InstanceHolder.Hold(emailSupport);
            this.productionBuild = InstanceHolder.Hold(productionBuild);
            this.userPreference = InstanceHolder.Hold(userPreference);
            this.phoenixLogger = InstanceHolder.Hold(phoenixLogger);
            this.urlOpener = InstanceHolder.Hold(urlOpener);
            // The support address is picked once from the app brand at construction.
            contactUsEmail = Brand == Music ? Strings.ContactSupportEmailAddress : Strings.BusinessContactSupportEmailAddress;
        }

        public bool HasReconnectButton
        {
            get { return hasReconnectButton; }
            internal set
            {
                // Skipping equal values keeps bindings from receiving redundant PropertyChanged
                // notifications.
                if (value == hasReconnectButton)
                {
                    return;
                }

                hasReconnectButton = value;
                NotifyPropertyChanged(nameof(HasReconnectButton));
            }
        }

        public void CommandConnect()
        {
            // While an attempt is Loading, further connect commands are ignored, so only one
            // initialization runs at a time. EnableReconnectButtons sets Status to Done, which
            // lets the next press through.
            if (Status != LoadingStatus.Loading)
            {
                Status = LoadingStatus.Loading;
                HasReconnectButton = false;
                InitGalaxieSession();
            }
        }

        public void CommandContactUs()
        {
            // Only the Lvei brand sends a support email with attached info. Every other brand
            // opens the support web page instead.
            if (Brand == Lvei)
            {
                emailSupport.SendWithSupportInfo(contactUsEmail);
            }
            else
            {
                urlOpener.OpenUrl(Strings.MusicSupportUrl);
            }
        }

        public void NavigateToDevSettings()
        {
            // On production builds this is a no-op.
            if (!productionBuild.IsProductionBuild)
            {
                commandManager.NavigateToDevSettings();
            }
        }

        protected override void Dispose(bool disposing)
        {
            isDisposed = true;
            base.Dispose(disposing);
        }

        private void EnableReconnectButtons()
        {
            // The initializer is reset so the next CommandConnect starts a fresh session attempt.
            // Status Done reopens the guard in CommandConnect.
            galaxieSessionInitializer.Reset();
            Status = LoadingStatus.Done;
            HasReconnectButton = true;
        }

        /// <summary>
        /// This is async void, so callers cannot await it. Its outcome shows only through Status,
        /// the reconnect button, dialogs and navigation.
        /// </summary>
        private async void InitGalaxieSession()
        {
            // The lock serializes this read-modify-write of preferences. The done flag makes the
            // block run only once: a user with a stored non-empty Session_Token gets
            // showOnboarding turned off, and the flag is set either way.
            lock (userPreference)
            {
                if (!userPreference.GetBool("old_user_onboarding_hack_done", false))
                {
                    var sessionToken = userPreference.GetString("Session_Token", "");
                    var editor = userPreference.Edit();
                    if (!string.IsNullOrEmpty(sessionToken))
                    {
                        editor.SetBool("showOnboarding", false);
                    }

                    editor.SetBool("old_user_onboarding_hack_done", true);
                    // None of the editor's changes take effect until ApplyChanges runs.
                    editor.ApplyChanges();
                }
            }

            var sessionResult = await galaxieSessionInitializer.InitGalaxieSession();

            // Without this check, a late result could navigate or show dialogs for a disposed
            // page.
            if (isDisposed)
            {
                return;
            }

            switch (sessionResult.Result)
            {
                case Success:
                    OnLoginDone();
                    break;
                case Canceled:
                    // A cancel retries immediately and recursively while Status stays Loading. The
                    // migration block is skipped on the retry because its flag is already set.
                    InitGalaxieSession();
                    break;
                default:
                    OnInitError(sessionResult);
                    break;
            }
        }

        private void MakePageEvent(Error error)
        {
            // Dereferences error.ErrorType, so the result must carry a non-null Error on every
            // failure path.
            logEvents.MakePageEventLogEvent("Splash", "LoginRefresh", new List<ILogEventItem>
            {
                new LogEventStringItem("Info"),
                new LogEventStringItem("error", error.ErrorType.ToString())
            });
        }

        private void OnInitError(InitSessionResult sessionResult)
        {
            MakePageEvent(sessionResult.Error);
            switch (sessionResult.Result)
            {
                // Too many sessions shows a non-dismissible warning whose OK button calls
                // OnLoginDone, continuing as if login succeeded. No reconnect button is offered
                // here.
                case InitSessionResult.ResultType.TooManySession:
                    var builder = new StyledDialogBuilder();
                    var dialog = ((SystemDialogBuilder)DialogIconHelper.AddDialogIcon(builder, DialogIconType.WarningGeneric)
                        .SetIsDismissible(false)
                        .SetMessage(Strings.TooManyOpenSessionsErrorMessage)
                        .AddButton(
                            new DialogButton(StingrayStrings.OK, DialogButtonStyle.Primary, OnLoginDone)))
                        .Build();
                    alertMessage.DisplayDialog(dialog);
                    break;
                // A revoked PIN only re-enables reconnecting, with no error dialog.
                case InitSessionResult.ResultType.PinRevoked:
                    EnableReconnectButtons();
                    break;
                default:
                    EnableReconnectButtons();
                    ShowErrorDialog(sessionResult.Error);
                    break;
            }
        }

        private void ShowErrorDialog(Error error)
        {
            // Every error type except CanNotReachNetwork is relabeled InitLogIn before display.
            // This mutates the Error instance that was passed in.
            if (error.ErrorType != ErrorType.CanNotReachNetwork)
            {
                error.ErrorType = ErrorType.InitLogIn;
            }

            alertMessage.Display(error);
            phoenixLogger.Log(new LogInitErrorInfo(error.LogErrorInfo));
        }

        private void OnLoginDone()
        {
            // The reconnect button is hidden before handing control to the logon navigation flow.
            HasReconnectButton = false;
            logOnNavigation.ContinueLogOnNavigation();
        }
    }
}
