/*
 * Exposes the current AccountStatus and a StatusChanged event carrying the status.
 */
using System;

namespace Galaxie.Core.Account
{
    public interface IAccountMonitor
    {
        event Action<AccountStatus> StatusChanged;
        AccountStatus AccountStatus { get; }
    }
}
