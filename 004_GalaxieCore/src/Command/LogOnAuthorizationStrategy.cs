/*
 * Drives the operator authorization step of log-on, using the account's session flags and the
 * selected provider's capabilities to decide which screen comes next. CheckIsStrategyCompleted
 * says whether the step is done, and ContinueStrategy navigates. For an auto-detected provider
 * that still needs authentication, it selects the permanent profile through the profile manager
 * and reports the outcome to the Segment logger. Reauthorize forces the step to count as
 * incomplete until ContinueStrategy runs once and clears it.
 */
using Communication.Galaxie;
using System;
using System.Runtime.CompilerServices;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Command
{
    public class LogOnAuthorizationStrategy : BaseLogOnStrategy, ILogOnAuthorizationStrategy
    {
        private readonly Data.Model.IAccount account;
        private readonly ICommandManager commandManager;

        private readonly IProfileManager profileManager;

        private readonly ISegmentLogger segmentLogger;

        public LogOnAuthorizationStrategy(Data.Model.IAccount account, ICommandManager commandManager, IProfileManager profileManager, ISegmentLogger segmentLogger) : base(commandManager)
        {
            this.account = account ?? throw new ArgumentNullException(nameof(account));
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
        }

        /// <summary>
        /// Counts as an authorization option in ContinueStrategy only if all three conditions hold.
        /// </summary>
        public bool GracePeriodAvailable => account.IsLoggedIn && account.GracePeriodAvailable && SelectedProvider.AuthorizeLaterEnabled;

        public Data.Model.Provider AutoDetectedProvider { get; set; }

        public bool Reauthorize { get; set; }

        public void Reset()
        {
        }

        public void UseAutoDetectedProvider(bool useAutoDetectedProvider)
        {
        }

        public override void ContinueStrategy()
        { 
            var session = account.SessionProperties;
            // A subscribed account that still needs authentication skips the option screens. An
            // auto-detected provider selects the permanent profile directly, and any other
            // provider goes to profile selection.
            if (account.SubscriptionType != SubscriptionType.NoSubscription && session.HasFlag(SessionProperties.NeedsAuthentication))
            {
                if (SelectedProvider == AutoDetectedProvider)
                {
                    var promise = profileManager.SelectPermanentProfile();
                    // Navigation to the success screen happens only in this callback, after the
                    // profile selection resolves. On failure the error is logged and no navigation
                    // is made.
                    promise.OnThen += (stingrayVoid) =>
                    {
                        segmentLogger.Track(new LogOperatorAuthorizationCompleted(OperatorAuthorizationType.Auto));
                        commandManager.NavigateToAuthenticationSuccess(AuthorizationMode.AutoDetectedProvider);
                    };
                    promise.OnOtherwise += (error) =>
                    {
                        segmentLogger.Track(new LogOperatorAuthorizationFailed(OperatorAuthorizationType.Auto, error.ErrorType.ToString(), error.Message, SelectedProvider.Id));
                    };
                }
                else
                {
                    commandManager.NavigateToPermanentProfileSelection();
                }
            } 
            else if (SelectedProvider.NoAuthRequiredAvailable)
            {
                commandManager.NavigateToAutomaticAuthorization(SelectedProvider);
            }
            else
            {
                // Counts the available authorization methods. For example, pairing code and SSO
                // both available gives 2 and opens the selection screen, while watermark alone
                // gives 1 and goes straight to the watermark screen. If the grace period is the
                // only option, or none apply, no branch below navigates.
                int optionCount = 0;
                
                if (GracePeriodAvailable)
                    optionCount++;
                
                if (SelectedProvider.PairingCodeAvailable)
                    optionCount++;

                if (SelectedProvider.WatermarkAvailable)
                    optionCount++;

                if (SelectedProvider.SsoAvailable)
                    optionCount++;

                if (optionCount > 1)
                {
                    CommandManager.NavigateToAuthenticationSelection();
                }
                else if (SelectedProvider.PairingCodeAvailable)
                {
                    CommandManager.NavigateToPairingCodeIntroOne(SelectedProvider, AuthorizationMode.PairingCode);
                }
                else if (SelectedProvider.WatermarkAvailable)
                {
                    CommandManager.NavigateToWatermark(SelectedProvider);
                }
                else if (SelectedProvider.SsoAvailable)
                {
                    CommandManager.NavigateToProviderLogOn(SelectedProvider);
                }
            }

            // Cleared after every pass, so a forced reauthorization blocks completion only until
            // this step has run once.
            Reauthorize = false;
        }

        protected override bool CheckIsStrategyCompleted()
        {
            var session = account.SessionProperties;

            if (!account.IsLoggedIn) 
                return false;

            // The step is incomplete when the user picked a provider other than the one the
            // account is linked to, compared by ID.
            if (account.IsLoggedIn && account.Provider != null && SelectedProvider != null && !string.Equals(SelectedProvider.Id, account.Provider.Id))
                return false;

            if (Reauthorize)
                    return false;

            return account.SubscriptionType != SubscriptionType.NoSubscription && !session.HasFlag(SessionProperties.NeedsAuthentication);
        }
    }
}
