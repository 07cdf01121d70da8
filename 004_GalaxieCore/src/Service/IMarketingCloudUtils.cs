/*
 * Turns in-app messaging on or off, reads the device id, and sets a contact key asynchronously
 * with a bool result.
 */
using System.Threading.Tasks;

namespace Galaxie.Core.Service
{
    public interface IMarketingCloudUtils
    {
        void EnableInAppMessaging(bool isEnabled);

        string GetMarketingCloudDeviceId();

        Task<bool> SetContactKey(string contactKey);
    }
}
