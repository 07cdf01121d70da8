/*
 * Links an auto-detected provider from a page, picks a permanent profile, and logs cancelled
 * auto-detected authorizations.
 */
using System.Threading.Tasks;

namespace Galaxie.Core.Account
{
    public interface IAccountLinker
    {
        void LogAutoDetectedProviderAuthorizationCancelled(string providerId, string pageId);
        Task<bool> SelectPermanentProfile();
        Task<bool> TryToLinkAutoDetectedProvider(string providerId, string pageId);
    }
}
