/*
 * Supplies read-only app, device, environment and OS parameters, grouped as the comments below
 * show. Most values are strings; AppBrand, PlatformType and the IsTablet flag are the typed
 * exceptions. LanguageCode is kept apart from DeviceLocaleLanguage.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Setup
{
    public interface IAppParamsProvider
    {
        // App info
        AppBrand AppBrand { get; }
        string ApplicationVersion { get; }
        string ClientApp { get; }

        // Device info
        string DeviceLocaleCountry { get; }
        string DeviceLocaleLanguage { get; }
        string DeviceManufacturer { get; }
        string DeviceModel { get; }
        string DeviceModelLong { get; }
        bool IsTablet { get; }

        // Environment info
        string LanguageCode { get; }

        // OS info
        string OsName { get; }
        string OsType { get; }
        string OsVersion { get; }
        PlatformType Platform { get; }
        string Product { get; }
    }
}
