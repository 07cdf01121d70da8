/*
 * Turns property change notifications from one account into three optional callbacks. The
 * constructor subscribes to the account's PropertyChanged event and Dispose unsubscribes. In
 * between, a change to Provider, SubscriptionPlan or LogOnSource runs the matching callback if one
 * is set; other property names are ignored.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Account;

internal class AccountFeatureManager : IAccountFeatureManager
{
    private readonly IAccount account;

    public AccountFeatureManager(IAccount account)
    {
        this.account = account ?? throw new ArgumentNullException(nameof(account));
        // The event holds a reference to this manager, so the account keeps it reachable until
        // Dispose detaches the handler.
        account.PropertyChanged += OnAccountPropertyChanged;
    }

    public Action LogOnSourceChanged { get; set; }
    public Action ProviderChanged { get; set; }
    public Action SubscriptionPlanChanged { get; set; }

    public void Dispose()
    {
        account.PropertyChanged -= OnAccountPropertyChanged;
    }

    private void OnAccountPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        if (null != ProviderChanged && nameof(IAccount.Provider) == propertyChangedEventArgs.PropertyName)
            ProviderChanged();

        if (null != SubscriptionPlanChanged && nameof(IAccount.SubscriptionPlan) == propertyChangedEventArgs.PropertyName)
            SubscriptionPlanChanged();

        if (null != LogOnSourceChanged && nameof(IAccount.LogOnSource) == propertyChangedEventArgs.PropertyName)
            LogOnSourceChanged();
    }
}
