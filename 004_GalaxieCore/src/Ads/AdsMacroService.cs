/*
 * Expands bracketed macro tokens in ad request URLs into device, user and session values. The
 * constructor builds a token-to-getter dictionary once. ApplyMacro then finds each bracketed token
 * with a regex and calls its getter during replacement, so values such as the correlator are read
 * fresh on every call. Tokens that are not in the dictionary stay in the text unchanged. The
 * dependencies are registered with an InstanceHolder, and Dispose releases them together.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Communication.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Ads
{
    public class AdsMacroService : IAdsMacroService
    {
        /// <summary>
        /// The LSID prefix used when no advertising id is available.
        /// </summary>
        private const string NO_TRACKING_PREFIX = "app:";
        /// <summary>
        /// The LSID prefix used on Android when an advertising id is available.
        /// </summary>
        private const string TRACKING_ANDROID = "gaid:";
        /// <summary>
        /// The LSID prefix used on every non-Android platform when an advertising id is available.
        /// </summary>
        private const string TRACKING_IOS = "idfa:";

        // Constructor params
        private readonly IAdsUserAgent adsUserAgent;
        private readonly IAdvertisingInfo advertisingInfo;
        private readonly IAppParamsProvider appParamsProvider;
        private readonly IDeviceId deviceId;

        // private fields
        private readonly InstanceHolder instanceHolder;
        private readonly AppConfig appConfig;
        /// <summary>
        /// Keys include the brackets and must match exactly, using the default case-sensitive
        /// comparer.
        /// </summary>
        private Dictionary<string, Func<string>> macroDictionary;

        public AdsMacroService(
            IAdvertisingInfo advertisingInfo,
            IDeviceId deviceId,
            IAdsUserAgent adsUserAgent,
            IAppParamsProvider appParamsProvider,
            AppConfig appConfig)
        {
            instanceHolder = new InstanceHolder();
            this.advertisingInfo = instanceHolder.Hold(advertisingInfo);
            this.deviceId = instanceHolder.Hold(deviceId);
            this.adsUserAgent = instanceHolder.Hold(adsUserAgent);
            this.appParamsProvider = instanceHolder.Hold(appParamsProvider);
            this.appConfig = instanceHolder.Hold(appConfig);

            CreateMacroDictionary();
        }

        public string ApplyMacro(string value)
        {
            // The pattern matches "[" and then a run with no brackets up to "]", so "[[LANGUAGE]]"
            // only replaces the inner token. For example, "l=[LANGUAGE]&x=[FOO]" becomes
            // "l=en&x=[FOO]" when the language code is "en".
            return Regex.Replace(value, @"\[[^\[\]]*]", FindMacroReplacement);
        }

        public void Dispose()
        {
            instanceHolder.Dispose();
        }

        private void CreateMacroDictionary()
        {
            macroDictionary = new Dictionary<string, Func<string>>
            {
                {"[TRITON_LSID]", GetTritonLsid},
                {"[DEVICE_IP]", GetDeviceIp},
                {"[USER_AGENT]", GetUserAgent},
                {"[GDPR_CONSENT]", GetGdprConsent},
                {"[TRACKING_ID]", GetTrackingId},
                {"[DEVICE_ID]", GetDeviceId},
                {"[USER_ID]", GetUserId},
                {"[CORRELATOR]", GetCorrelator},
                {"[LANGUAGE]", GetLanguage},
            };
        }

        private string FindMacroReplacement(Match match)
        {
            // An unknown token returns the matched text itself, so it survives untouched.
            return macroDictionary.TryGetValue(match.Value, out var macro)
                ? macro()
                : match.Value;
        }

        private string GetCorrelator()
        {
            // Gives the milliseconds since local midnight, in the range 0 to 86,399,999, and it
            // repeats daily. For example, 00:00:01.5 gives "1500".
            return ((int)DateTime.Now.TimeOfDay.TotalMilliseconds).ToString();
        }

        private string GetDeviceId()
        {
            return deviceId.GetId();
        }

        private string GetDeviceIp()
        {
            return appConfig.ApplicationConfig.IpAddress;
        }

        private string GetGdprConsent()
        {
            // Returns the same constant for every call.
            return "BOewDaXOewDaXAAABBktCNAAAAAmGAAA";
        }

        private string GetLanguage()
        {
            return appParamsProvider.LanguageCode;
        }

        private string GetTrackingId()
        {
            // Falls back to the device id when no advertising id is available, so this macro
            // always yields some id.
            return advertisingInfo.AdvertisingIdAvailable
                ? advertisingInfo.AdvertisingId
                : deviceId.GetId();
        }

        private string GetTritonLsid()
        {
            // With an advertising id "abc" on Android, this builds "gaid:abc". Without an
            // advertising id, it builds "app:" followed by the device id.
            var trackingString = advertisingInfo.AdvertisingIdAvailable
                ? DeviceUtils.Platform == Platform.ANDROID
                    ? TRACKING_ANDROID
                    : TRACKING_IOS
                : NO_TRACKING_PREFIX;

            trackingString += GetTrackingId();
            return trackingString;
        }

        private string GetUserAgent()
        {
            return adsUserAgent.UserAgent;
        }

        private string GetUserId()
        {
            // USER_ID, like DEVICE_ID, resolves to the device id.
            return deviceId.GetId();
        }
    }
}
