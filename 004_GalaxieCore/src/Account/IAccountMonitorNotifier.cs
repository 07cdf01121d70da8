using System;

namespace Galaxie.Core.Account
{
    /// <summary>
    /// A manager whose busy state AccountMonitor follows to publish the account status.
    /// </summary>
    public interface IAccountMonitorNotifier
    {
        event Action OnBusyChanged;

        bool IsBusy { get; }
    }
}
