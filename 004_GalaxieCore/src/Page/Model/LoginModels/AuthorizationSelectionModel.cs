/*
 * Lets the user choose how to authorize with the provider held in the shared log-on navigation.
 * OnCreate copies that provider's capability flags, name and medium-resolution logo into plain
 * properties for the view. The three Navigate methods pass that same provider to the command
 * manager for pairing code, provider sign-in or watermark. StartFreeTrial either continues
 * straight on when the account already has time left with that provider, or starts a grace period
 * and shows loading until the helper's callback ends it.
 */
using Communication.Galaxie;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class AuthorizationSelectionModel : LoadModel
    {
        private readonly IAccount account;
        private readonly ICommandManager commandManager;
        private readonly IGracePeriodHelper gracePeriodHelper;
        private readonly ILogOnNavigation logOnNavigation;

        public AuthorizationSelectionModel(IUIThreadQueue uiThread,
            ICommandManager commandManager,
            ILogOnNavigation logOnNavigation,
            IGracePeriodHelper gracePeriodHelper,
            IAccount account)
            : base(uiThread)
        {
            this.gracePeriodHelper = InstanceHolder.Hold(gracePeriodHelper);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.account = InstanceHolder.Hold(account);
        }

        /// <summary>
        /// These are plain auto-properties with no change notification; OnCreate fills them once.
        /// </summary>
        public Image ProviderLogo { get; set; }

        public string ProviderName { get; set; }

        public bool ShowLaterMethod { get; set; }

        public bool ShowPairingCodeMethod { get; set; }

        public bool ShowSsoMethod { get; set; }

        public bool ShowWatermarkMethod { get; set; }

        /// <summary>
        /// This is read from the navigation on every access, so it reflects whichever provider is
        /// selected at the moment of the call.
        /// </summary>
        private Provider LogOnProvider => logOnNavigation.SelectedProvider;

        public void NavigateToPairingCode()
        {
            commandManager.NavigateToPairingCodeIntroOne(LogOnProvider, AuthorizationMode.PairingCode);
        }

        public void NavigateToProviderLogOn()
        {
            commandManager.NavigateToProviderLogOn(LogOnProvider);
        }

        public void NavigateToWatermark()
        {
            commandManager.NavigateToWatermark(LogOnProvider);
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // The option to continue later is offered only when the navigation allows a grace
            // period to start.
            ShowLaterMethod = logOnNavigation.CanStartGracePeriod;
            ShowPairingCodeMethod = LogOnProvider.PairingCodeAvailable;
            ShowWatermarkMethod = LogOnProvider.WatermarkAvailable;
            ShowSsoMethod = LogOnProvider.SsoAvailable;

            ProviderName = LogOnProvider.Name;

            // ProviderLogo stays null when the provider has no medium-resolution entry.
            if (LogOnProvider.Logos.TryGetValue(DataOption.MediumResolutionImage, out var logo))
            {
                ProviderLogo = Image.FromUrl(logo.Uri.AbsoluteUri);
            }
        }

        public void StartFreeTrial()
        {
            if (TryToExecuteCommand())
            {
                // If the account is already on the selected provider and has any positive
                // remaining time (Ticks > 0), navigation continues without requesting a new grace
                // period.
                if (account.Provider == LogOnProvider)
                {
                    if (account.SubscriptionRemainingTime.Ticks > 0)
                    {
                        logOnNavigation.ContinueLogOnNavigation();

                        return;
                    }
                }

                // The helper receives the provider, the navigation continuation, null, and a
                // callback that sets Status back to Done.
                var promise = gracePeriodHelper.StartGracePeriodHelper
                (
                    LogOnProvider,
                    logOnNavigation.ContinueLogOnNavigation,
                    null,
                    () => Status = LoadingStatus.Done
                );

                // Loading is set after the call, and only if the promise is still pending, so a
                // promise that resolved during the call does not leave the loading state switched
                // on.
                if (!promise.IsResolved())
                {
                    Status = LoadingStatus.Loading;
                }
            }
        }
    }
}
