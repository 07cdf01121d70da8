/*
 * Drives the page offered when a provider's authentication can be postponed. It loads the provider
 * chosen in the log-on navigation, then offers a grace period, an SSO website log-on, a watermark
 * or a pairing-code route. OnCreate forces that provider, and ProviderLoaded records whether it
 * supports SSO. The first button picks the first available route in a fixed order. The second
 * button covers SSO only when the grace period has already taken the first button.
 */
using System.Collections.Generic;
using System.Globalization;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class PostponeAuthenticationModel : ProviderLoaderModel
    {
        readonly ICommandManager commandManager;

        readonly IGracePeriodHelper gracePeriodHelper;
        readonly ILogEvents logEvents;
        readonly ILogOnNavigation logOnNavigation;

        /// <summary>
        /// Backing field for CanGotoSSO. It starts false and is set from the provider's
        /// SsoAvailable once the provider has loaded.
        /// </summary>
        bool canGotoSSO;

        public PostponeAuthenticationModel(IUIThreadQueue uiThread, ICommandManager commandManager, IAccount account,
                                           ILogEvents logEvents, ILogOnNavigation logOnNavigation, IGracePeriodHelper gracePeriodHelper) : 
                                            base(uiThread, account)
        {
            this.gracePeriodHelper = InstanceHolder.Hold(gracePeriodHelper);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.logEvents = InstanceHolder.Hold(logEvents);
        }

        /// <summary>
        /// Requires both a grace period offered on the account and a logged-in account.
        /// </summary>
        public bool GracePeriodAvailable => Account.GracePeriodAvailable == true && Account.IsLoggedIn == true;

        public string SSOButtonText => string.Format(CultureInfo.InvariantCulture, Strings.SSOButtonText, SelectedProvider.Name);

        public string SSOText => string.Format(CultureInfo.InvariantCulture, Strings.SSOText, SelectedProvider.Name);

        /// <summary>
        /// The setter raises a change notification only when the value actually changes.
        /// </summary>
        public bool CanGotoSSO
        {
            get => canGotoSSO;
            internal set
            {
                if (value == canGotoSSO)
                {
                    return;
                }

                canGotoSSO = value;
                NotifyPropertyChanged(nameof(CanGotoSSO));
            }
        }
      
        /// <summary>
        /// Routes are tried in order: grace period, SSO, watermark, pairing code. For example, a
        /// provider with SSO and watermark but no grace period goes to the SSO website.
        /// </summary>
        public void FirstButtonAction()
        {
            if (TryToExecuteCommand() == true)
            {
                if (GracePeriodAvailable == true)
                {
                    PostponeAuthentication();
                }
                else if (CanGotoSSO == true)
                {
                    GotoSSOWebsite();
                }
                else if (SelectedProvider.WatermarkAvailable == true)
                {
                    commandManager.NavigateToWatermark(SelectedProvider);
                }
                else if (SelectedProvider.PairingCodeAvailable == true)
                {
                    commandManager.NavigateToPairingCodeIntroOne(SelectedProvider, AuthorizationMode.Watermark);
                }
                else
                {
                    // No route is available, so the method sets EnableCommand to true instead of
                    // navigating.
                    EnableCommand = true;
                }
            }
        }

        /// <summary>
        /// Switches to ForceProvider mode before forcing the provider selected earlier in the
        /// log-on navigation.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            ProviderLoaderMode = ProviderLoaderMode.ForceProvider;
            ForceProvider(logOnNavigation.SelectedProvider);
        }

        /// <summary>
        /// SSO is reachable from this button only when the grace period occupies the first button.
        /// In every other case the first button already leads to SSO.
        /// </summary>
        public void SecondButtonAction()
        {
            if (GracePeriodAvailable == true && CanGotoSSO == true)
            {
                if (TryToExecuteCommand() == true)
                {
                    GotoSSOWebsite();
                }
            }
        }

        protected override void ProviderLoaded()
        {
            CanGotoSSO = SelectedProvider.SsoAvailable;
        }
    
        /// <summary>
        /// Logs an SSO attempt event with the provider id before navigating to the provider's
        /// log-on page.
        /// </summary>
        void GotoSSOWebsite()
        {
            LogEventStringItem attempt = new LogEventStringItem("Attempt");
            LogEventStringItem operatorId = new LogEventStringItem("operatorId", SelectedProvider.Id);

            logEvents.MakePageEventLogEvent("SSOWeb", "SSO", new List<ILogEventItem> { attempt, operatorId });
            commandManager.NavigateToProviderLogOn(SelectedProvider);
        }

        /// <summary>
        /// Status stays Loading until the helper's alwaysAction sets it to Done. On success the
        /// log-on navigation continues, and no error action is given.
        /// </summary>
        void PostponeAuthentication()
        {
            Status = LoadingStatus.Loading;
      
            gracePeriodHelper.StartGracePeriodHelper(provider: SelectedProvider, successAction: logOnNavigation.ContinueLogOnNavigation,
                                                     errorAction: null, alwaysAction: () => Status = LoadingStatus.Done);
        }
    }
}
