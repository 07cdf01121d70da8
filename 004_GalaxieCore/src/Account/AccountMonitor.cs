/*
 * Derives an account status from two managers' busy flags and the account's login and subscription
 * state, and raises StatusChanged when it changes. Status is recomputed only when either manager
 * reports a busy change, so AccountStatus keeps its default until the first such event.
 */
using System;
using SubsA000_SubscriptionPlan = Communication.Galaxie.SubscriptionPlan;
using SubsA000_SubscriptionType = Communication.Galaxie.SubscriptionType;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Account
{
    /// <summary>
    /// To be able to authneticate the user in all parts of the application,
    /// the user has to be logged in and have a profile.
    /// </summary>
    public class AccountMonitor : IAccountMonitor, IDisposable
    {
        /// <summary>
        /// Starts as an empty handler so SetState can invoke it without a null check.
        /// </summary>
        public event Action<AccountStatus> StatusChanged = a => { };
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly IProfileManager profileManager;
        private readonly IAccountManager accountManager;
        private readonly IAccount account;

        public AccountMonitor(IProfileManager profileManager, IAccountManager accountManager, IAccount account)
        {
            // The held instances are disposed along with this monitor.
            this.profileManager = instanceHolder.Hold(profileManager);
            this.accountManager = instanceHolder.Hold(accountManager);
            this.account = instanceHolder.Hold(account);

            profileManager.OnBusyChanged += OnBusyChanged;
            accountManager.OnBusyChanged += OnBusyChanged;
        }

        private void OnBusyChanged()
        {
            // A busy manager or logged-out account gives Waiting regardless of subscription; Ready
            // needs both type and plan set, so a type with plan None gives NotReady.
            if (profileManager.IsBusy || accountManager.IsBusy || !account.IsLoggedIn)
                SetState(AccountStatus.Waiting);
            else if (account.SubscriptionType != SubsA000_SubscriptionType.None
                     && account.SubscriptionPlan != SubsA000_SubscriptionPlan.None)
                SetState(AccountStatus.Ready);
            else
                SetState(AccountStatus.NotReady);
        }

        public AccountStatus AccountStatus { get; private set; }

        public void Dispose()
        {
            profileManager.OnBusyChanged -= OnBusyChanged;
            accountManager.OnBusyChanged -= OnBusyChanged;
            instanceHolder.Dispose();
            // An empty handler drops all subscribers yet keeps the event invocable.
            StatusChanged = a => { };
        }

        private void SetState(AccountStatus status)
        {
            // Identical results raise no event.
            if (AccountStatus != status)
            {
                AccountStatus = status;
                StatusChanged(status);
            }
        }
    }
}
