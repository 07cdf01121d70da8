/*
 * Decides when the grace-period popup is shown to watermark accounts that aren't on the paid plan,
 * and starts a grace period on request. ShowGracePeriodMessage shows the popup once per instance
 * when no time remains. It also shows it whenever more than a day has passed since the stored
 * last-popup date, and then updates and stores that date. StartWatermarkGracePeriod shows a loader
 * on "loader_layer" through the UI thread queue and asks the account manager to start the grace
 * period. On success it shows the popup, and on failure it navigates to the account page. The
 * loader is then removed and the returned promise fulfilled. The isExtendingWatermark flag stops a
 * second request from starting while one is in flight.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Dialog;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using System;
using System.Globalization;

namespace Galaxie.Core.Service
{
    internal class GracePeriodValidator : IGracePeriodValidator, IDisposable
    {
        private readonly IAccount account;
        private readonly IAccountManager accountManager;
        private readonly IAppSettings appSettings;
        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly IFeatureService featureService;
        private readonly ILayerService layerService;
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUIThreadQueue uiThreadQueue;
        /// <summary>
        /// Starts true and is cleared after the first popup; it only gates the case where no time
        /// remains, never the daily case.
        /// </summary>
        private bool canShowGrace = true;
        /// <summary>
        /// True while a grace-period request is in flight; calls made during that time get an
        /// already fulfilled promise and start nothing.
        /// </summary>
        private bool isExtendingWatermark = false;

        public GracePeriodValidator(
            IAccountManager accountManager,
            IAccount account,
            ICommandManager commandManager,
            IDialogPresenter dialogPresenter,
            IAppSettings settings,
            ISystemTimeProvider timeProvider,
            ILayerService layerService,
            IUIThreadQueue uiThreadQueue,
            IFeatureService featureService)
        {
            this.accountManager = accountManager ?? throw new ArgumentNullException(nameof(accountManager));
            this.account = account ?? throw new ArgumentNullException(nameof(account));
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
            this.layerService = layerService ?? throw new ArgumentNullException(nameof(layerService));
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            appSettings = settings ?? throw new ArgumentNullException(nameof(settings));
            this.uiThreadQueue = uiThreadQueue ?? throw new ArgumentNullException(nameof(uiThreadQueue));
            this.featureService = featureService ?? throw new ArgumentNullException(nameof(featureService));
        }

        public virtual void ShowGracePeriodMessage()
        {
            // Any other subscription type, or a paid plan, returns with nothing shown.
            if (account.SubscriptionType == SubscriptionType.Watermark && account.SubscriptionPlan != SubscriptionPlan.Paid)
            {
                DateTime lastPopup = appSettings.LastDateForGracePeriodPopup;
                DateTime now = timeProvider.Now();

                // Example: remaining time is zero and this instance hasn't shown the popup yet, so
                // canShow is true even if the last popup was an hour ago.
                bool canShow = canShowGrace && account.SubscriptionRemainingTime == TimeSpan.Zero;
                // Example: last popup yesterday at 10:00, now 10:01, which is more than a day
                // later, so the date is stored and the popup forced whatever canShowGrace is;
                // exactly 24 hours later it isn't, because the comparison is strict.
                if (lastPopup.AddDays(1) < now)
                {
                    appSettings.LastDateForGracePeriodPopup = now;
                    appSettings.StoreSettings();

                    canShow = true;
                }

                if (canShow)
                {
                    // Cleared before showing, so later zero-time checks in this instance fall back
                    // to the daily rule alone.
                    canShowGrace = false;
                    ShowGracePeriodPopupDialog();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Storing the current time means the daily rule in ShowGracePeriodMessage won't fire until
        /// a day from now.
        /// </summary>
        public void GracePeriodStarted()
        {
            appSettings.LastDateForGracePeriodPopup = timeProvider.Now();
            appSettings.StoreSettings();
        }

        public Promise<StingrayVoid, StingrayVoid> StartWatermarkGracePeriod()
        {
            // This promise is only ever fulfilled with null, so callers learn that the call
            // finished but not whether it succeeded.
            Promise<StingrayVoid, StingrayVoid> promise = new Promise<StingrayVoid, StingrayVoid>();

            if (!isExtendingWatermark)
            {
                isExtendingWatermark = true;
                // The loader is added and shown through the UI thread queue, and the request below
                // starts without waiting for that queued work.
                uiThreadQueue.Call(() =>
                {
                    ((IContainerProperty)layerService.GetLayer("loader_layer")).AddChild(
                        new LoaderElement
                        {
                            HorizontalLayoutGravity = LayoutGravity.Center,
                            VerticalLayoutGravity = LayoutGravity.Center,
                            Color = Colors.WhiteAlpha80
                        }
                    );
                    layerService.ShowLayer("loader_layer");
                });

                Promise<StingrayVoid, Error> startGracePeriodPromise = accountManager.StartGracePeriodAfterWatermark();
                // On failure, no popup is shown and the user is sent to the account page.
                startGracePeriodPromise.OnOtherwise += (Error error) =>
                {
                    commandManager.NavigateToAccount();
                };
                startGracePeriodPromise.OnThen += (StingrayVoid stingrayVoid) =>
                {
                    ShowGracePeriodPopupDialog();
                };
                // This handler fulfills the caller's promise, clears the in-flight flag and queues
                // the loader's hiding and removal.
                startGracePeriodPromise.OnAlways += () =>
                {
                    promise.Fulfill(null);
                    isExtendingWatermark = false;

                    uiThreadQueue.Call(() =>
                    {
                        layerService.HideLayer("loader_layer");
                        ((IContainerProperty)layerService.GetLayer("loader_layer")).RemoveAllChild();
                    });
                };
            }
            else
            {
                // A request is already running, so the call completes at once with no second
                // loader or request.
                promise.Fulfill(null);
            }

            return promise;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        private void ShowGracePeriodPopupDialog()
        {
            // Any positive remaining time, even a few minutes, counts as time left.
            bool dayLeft = account.SubscriptionRemainingTime.TotalMinutes > 0;
            string title = dayLeft ? Strings.WatermarkAlmostExpired : Strings.WatermarkExpired;
            // The body text depends on whether the VibesFeature is enabled.
            string message = featureService.GetFeature<VibesFeature>().FeatureEnabled
                ? Strings.WatermarkExpiredActionMessageWithVibe
                : Strings.WatermarkExpiredActionMessageWithoutVibe;

            // The dialog can't be dismissed, and its first button navigates to the account page.
            StyledDialogBuilder builder = DialogIconHelper
                .AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningGeneric)
                .SetIsDismissible(false)
                .SetTitle(title)
                .AddButton(new DialogButton(Strings.AuthenticateNow, DialogButtonStyle.Primary, commandManager.NavigateToAccount));

            if (dayLeft)
            {
                // Example: 2.6 days left is more than 1, and Convert.ToInt32 rounds it to 3; 1.0
                // or 0.5 days gives the less-than-one text.
                string nbDayLeftStr = ((account.SubscriptionRemainingTime.TotalDays > 1) ? Convert.ToInt32(account.SubscriptionRemainingTime.TotalDays).ToString() : Strings.LessThanOne);
                builder.SetMessage(String.Format(CultureInfo.InvariantCulture, Strings.WatermarkExpiredInXDay, nbDayLeftStr) +
                            Environment.NewLine + message);

                // Only when time remains does the dialog get a second, postpone button with no
                // action; an expired account only has the authenticate button.
                builder.AddButton(new DialogButton(Strings.PostponeButtonText, DialogButtonStyle.Primary, null));
            }
            else
            {
                builder.SetMessage(message);
            }

            dialogPresenter.Show(builder.Build());
        }
    }
}
