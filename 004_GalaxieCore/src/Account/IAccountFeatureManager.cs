/*
 * Three settable callbacks for log-on source, provider and plan changes; disposable.
 */
using System;

namespace Galaxie.Core.Account
{
    public interface IAccountFeatureManager : IDisposable
    {
        Action LogOnSourceChanged { get; set; }
        Action ProviderChanged { get; set; }
        Action SubscriptionPlanChanged { get; set; }
    }
}
