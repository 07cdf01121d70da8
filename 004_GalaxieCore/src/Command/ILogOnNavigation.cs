/*
 * Drives the log-on flow. It holds the selected and auto-detected providers, the flow type and a
 * flag for suggesting account creation or upgrade. It offers calls to continue, reset, change
 * provider or reauthorize, and is disposable.
 */
using System;
using System.Threading.Tasks;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Command
{
    public interface ILogOnNavigation : IDisposable
    {
        bool CanStartGracePeriod { get; }
        Provider AutoDetectedProvider { get; set; }
        Provider SelectedProvider { get; set; }
        LogOnFlowType LogOnFlowType { get; set; }
        bool ShouldSuggestAccountCreationOrUpgrade { get; set; }
        void ChangeProvider();
        void ContinueLogOnNavigation();
        void Reauthorize();
        void Reset();
        void ResetToAccountProvider();
        void UseAutoDetectedProvider(bool useAutoDetectedProvider);
        Task<bool> BypassAuthorizationLinkAccount(string pageID);
    }
}
