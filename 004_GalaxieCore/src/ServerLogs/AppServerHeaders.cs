/*
 * Builds the header information attached to app-server logs from app parameters and stored
 * settings. The HeaderInfo getter creates the object on its first read and caches it. Later reads
 * return that same object, with only the carrier refreshed. The constructor rejects null
 * dependencies, so both providers are always available to the getter. DevicePlatform turns the
 * platform type into the name of a protocol enum member.
 */
using System;
using Communication.AppServer;
using MobileAPI.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Setup;
using Communication.Galaxie;

namespace Galaxie.Core.ServerLogs
{
    class AppServerHeaders : IAppServerHeaders
    {
        readonly IAppParamsProvider appParamsProvider;
        readonly IAppSettings       appSettings;

        /// <summary>
        /// Cached header object. It is null until the first HeaderInfo read, and it is reused from
        /// then on.
        /// </summary>
        HeaderInfo headerInfo;

        public HeaderInfo HeaderInfo
        {
            get
            {
                if (headerInfo == null)
                {
                    // All constructor arguments are null and the fields are filled by the
                    // initializer, so every field except ConnectionCarrier keeps its first-read
                    // value. For example, locale language "en" and country "US" give TraitsLocale
                    // "en-US".
                    headerInfo = new HeaderInfo(null, null, null, null, null, null, null, null, null, null, null, null)
                    {
                        AppBuild          = appParamsProvider.ApplicationVersion,
                        AppClientApp      = appParamsProvider.ClientApp,
                        AppLanguageCode   = Resources.Strings.LanguageCode,
                        AppProductName    = appParamsProvider.Product,
                        DeviceDeviceId    = appSettings.DeviceId,
                        DeviceManufacturer= appParamsProvider.DeviceManufacturer,
                        DeviceModel       = appParamsProvider.DeviceModel,
                        DeviceOsName      = appParamsProvider.OsName,
                        DeviceOsVersion   = appParamsProvider.OsVersion,
                        DevicePlatform    = DevicePlatform,
                        TraitsLocale      = appParamsProvider.DeviceLocaleLanguage + '-' + appParamsProvider.DeviceLocaleCountry
                    };
                } 

                // This is reassigned on every read, so it follows the current SIM carrier setting.
                // A null carrier is sent as an empty string.
                headerInfo.ConnectionCarrier = appSettings.SimCarrierName ?? "";
                return headerInfo;
            }
        }

        string DevicePlatform
        {
            get
            {
                // A phone and a tablet both send the Android platform. Any platform type outside these
                // throws, which makes the first HeaderInfo read fail.
                com.cyrodor.galaxie.api.proto.GPlatform.Enum ToProtoPlatform(PlatformType platformType)
                {
                    switch (platformType)
                    {
                        case PlatformType.AndroidTablet:
                        case PlatformType.Android:      return com.cyrodor.galaxie.api.proto.GPlatform.Enum.ANDROID;
                        case PlatformType.Ios:          return com.cyrodor.galaxie.api.proto.GPlatform.Enum.IOS;
                        case PlatformType.TvBox:        return com.cyrodor.galaxie.api.proto.GPlatform.Enum.ANDROID_BOX;
                        case PlatformType.ThirdPlatform:return com.cyrodor.galaxie.api.proto.GPlatform.Enum.AMAZON;
                        default:                        throw new ArgumentException("Unexpected platformType=" + platformType);
                    }
                }
                // ToString on the enum gives the member name, so Ios is sent as "IOS" and TvBox as
                // "ANDROID_BOX".
                return ToProtoPlatform(appParamsProvider.Platform).ToString();
            }
        }

        public AppServerHeaders(IAppParamsProvider appParamsProvider, IAppSettings appSettings)
        {
            // Both dependencies are checked here, so the property getters can use them without
            // null checks.
            this.appParamsProvider  = appParamsProvider ?? throw new ArgumentNullException(nameof(appParamsProvider));
            this.appSettings        = appSettings       ?? throw new ArgumentNullException(nameof(appSettings));
        }
    }
}
