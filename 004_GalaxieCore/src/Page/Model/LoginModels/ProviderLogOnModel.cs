/*
 * Handles the end of a provider's SSO log-on by inspecting the redirect URL the web flow produces.
 * An operator redirect carrying the expected token starts linking the account with that operator
 * through the account manager. Success and failure are both logged to page events and to the
 * segment logger. Success raises LinkAccountCompleted and navigates to the authentication-success
 * page, while failure shows an alert or navigates back. The loading state is shared:
 * StopLoadingFeedback leaves it running while a link attempt is in flight or has succeeded. A
 * non-production bypass path links with a synthetic token.
 */
using Communication.Galaxie;


using System;
using System.Collections.Generic;
using Stingray.UI.Dialog;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Communication.Segment;
using Stingray.UI;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class ProviderLogOnModel : LoadModel
    {
        readonly IAccountManager accountManager;
        readonly IAlertMessage alertMessage;

        readonly IAppSettings appSettings;

        readonly ICommandManager commandManager;
        readonly IDialogPresenter dialogPresenter;
        readonly ILogEvents logEvents;

        readonly IProductionBuild productionBuild;
        readonly IUrlOpener urlOpener;
        readonly ISegmentLogger segmentLogger;

        /// <summary>
        /// Set to true when an operator token is found and back to false only when linking fails.
        /// While it is true, StopLoadingFeedback keeps Status at Loading.
        /// </summary>
        bool feedbackIsLoading;

        /// <summary>
        /// The single in-flight link request. It is replaced on each new attempt and cancelled on
        /// dispose.
        /// </summary>
        Promise<StingrayVoid, Error> promise;

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nothing
        /// has subscribed.
        /// </summary>
        public event Action LinkAccountCompleted = () => { };

        public ProviderLogOnModel(IUIThreadQueue uiThread, ICommandManager commandManager, IAccountManager accountManager, ILogEvents logEvents,
                                  AppSettings appSettings, IDialogPresenter dialogPresenter, IAlertMessage alertMessage, IProductionBuild productionBuild, 
                                  IUrlOpener urlOpener, ISegmentLogger segmentLogger) : base(uiThread)
        {
            this.appSettings = InstanceHolder.Hold(appSettings);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.alertMessage = InstanceHolder.Hold(alertMessage);

            this.commandManager = InstanceHolder.Hold(commandManager);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.productionBuild = InstanceHolder.Hold(productionBuild);
            this.urlOpener = InstanceHolder.Hold(urlOpener);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }

        /// <summary>
        /// The bypass applies only when the setting is on and the build is not a production build.
        /// </summary>
        public bool ShouldBypassLogOn => appSettings.Bypass == true && productionBuild.IsProductionBuild == false;

        /// <summary>
        /// Builds the token from the provider id. For example, "abc" gives "bypass,abc,PREMIUM".
        /// </summary>
        public void SendBypassCommand(string providerId)
        {
            LogOnWithOperator(providerId, operatorToken: $"bypass,{providerId},PREMIUM");
        }

        /// <summary>
        /// Returns true when the URL was handled: an intent URL whose parsing succeeds, an
        /// itms-apps URL that is opened, or an operator redirect with a token. Any other URL
        /// returns false.
        /// </summary>
        public bool SendLogOnCommand(string url, string redirectTokenName)
        {
            // The testing dialog only displays the URL; processing continues below either way.
            if (appSettings.ProviderLogOnTesting == true)
            {
                dialogPresenter.Show(new SystemDialogBuilder()
                                     .SetTitle("Provider LogOn Testing")
                                     .SetMessage("Redirect link sent by SSO: ")
                                     .SetTextField(new DialogTextField(null) { DefaultInputValue = url, MaxInputLength = 10000 })
                                     .AddButton(new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.Positive, null)).Build());
            }

            if (url.StartsWith("intent://", StringComparison.Ordinal))
            {
                return urlOpener.ParseIntent(url);
            }

            if (url.StartsWith("itms-apps", StringComparison.Ordinal))
            {
                urlOpener.OpenUrl(url);
                return true;
            }

            // ReSharper disable once StringLiteralTypo
            if (url.StartsWith("stingraymusic://operator", StringComparison.Ordinal))
            {
                Uri uri = new Uri(url);
                string providerId = "";

                try
                {
                    providerId = uri.AbsolutePath.Substring(1);

                    // Only the query parameter named by redirectTokenName is accepted as the
                    // operator token.
                    if (HttpUtility.ParseQueryString(uri).TryGetValue(redirectTokenName, out string token))
                    {
                        StartLoadingFeedback();
                        feedbackIsLoading = true;
                        LogOnWithOperator(providerId, token);
                        return true;
                    }
                }
                catch (Exception)
                {
                    // Nothing to do
                }

                // Reached when the token parameter is missing or parsing threw, and the method
                // then returns false.
                dialogPresenter.Show(new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningGeneric).SetIsDismissible(false)
                                 .SetTitle("Invalid Token")
                                 .SetMessage("Invalid Token (" + redirectTokenName + ") for operator " + providerId + " in url " + url)
                                 .AddButton(new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.NegativeOrDecline, null)).Build());
            }
            return false;
        }

        public void StartLoadingFeedback()
        {
            Status = LoadingStatus.Loading;
        }

        public void StopLoadingFeedback()
        {
            // If the operator authentication succeeded, the loader shouldn't stop.
            if(feedbackIsLoading == false)
            {
                Status = LoadingStatus.Done;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                promise?.Cancel();
                promise = null;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Any earlier link request is cancelled before the new one is stored, so the handlers are
        /// attached only to the latest promise.
        /// </summary>
        void LogOnWithOperator(string operatorId, string operatorToken)
        {
            promise?.Cancel();
            promise = accountManager.LinkWithSSO(providerId: operatorId, token: operatorToken);
       
            // On success the SSO success event is logged, subscribers are notified, the segment
            // event is tracked and then the app navigates. feedbackIsLoading stays true, so the
            // loader keeps running.
            promise.OnThen += delegate
            {
                LogEventStringItem success = new LogEventStringItem("Success");
                logEvents.MakePageEventLogEvent("SSOWeb", "SSO", new List<ILogEventItem> { success });
                LinkAccountCompleted();
                
                segmentLogger.Track(new LogOperatorAuthorizationCompleted(OperatorAuthorizationType.Watermark));

                commandManager.NavigateToAuthenticationSuccess(AuthorizationMode.Watermark);
            };

            // Clearing feedbackIsLoading before StopLoadingFeedback is what lets Status return to
            // Done on failure.
            promise.OnOtherwise += delegate (Error error)
            {
                LogEventStringItem fail = new LogEventStringItem("Fail");
                LogEventStringItem operatorIdItem = new LogEventStringItem("operatorId", operatorId);
                LogEventStringItem errorItem = new LogEventStringItem("error", error.ErrorType.ToString());
                logEvents.MakePageEventLogEvent("SSOWeb", "SSO", new List<ILogEventItem> { fail, operatorIdItem, errorItem });

                segmentLogger.Track(new LogOperatorAuthorizationFailed(OperatorAuthorizationType.Watermark, error.ErrorType.ToString(), error.Message, operatorId));

                feedbackIsLoading = false;

                StopLoadingFeedback();

                // A fallback used only when alertMessage.Display returns false. Production builds
                // navigate back at once. Other builds show the error type and message, and
                // navigate back when OK is pressed.
                if (alertMessage.Display(error) == false)
                {
                    if (productionBuild.IsProductionBuild == true)
                    {
                        commandManager.NavigateBack();
                    }
                    else
                    {
                        dialogPresenter.Show(new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningGeneric).SetIsDismissible(false).SetTitle(error.ErrorType.ToString())
                                             .SetMessage(error.Message).AddButton(new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.NegativeOrDecline,
                                                                                                   delegate { commandManager.NavigateBack(); })).Build());
                    }
                }
            };
        }
    }
}
