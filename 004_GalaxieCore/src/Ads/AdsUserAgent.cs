/*
 * Builds the user-agent string sent with ad requests from the app brand and the application
 * version, such as "brand_music_mobile-" followed by the version, and caches it after the first
 * read.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Setup;

namespace Galaxie.Core.Ads
{
    public class AdsUserAgent : IAdsUserAgent
    {
        private readonly IAppParamsProvider appParams;
        private string userAgent;

        public AdsUserAgent(IAppParamsProvider appParams)
        {
            this.appParams = appParams ?? throw new ArgumentNullException(nameof(appParams));
        }

        public string UserAgent
        {
            get
            {
                // The built value always contains at least "-", so it is never empty and is
                // computed only once.
                if (string.IsNullOrEmpty(userAgent))
                {
                    userAgent = GetUserAgent();
                }

                return userAgent;
            }
        }

        private string GetUserAgent()
        {
            // Any brand other than Music or Business maps to "unknown".
            var userAgent = appParams.AppBrand switch
            {
                AppBrand.Music => "brand_music_mobile",
                AppBrand.Business => "brand_business_mobile",
                _ => "unknown"
            };

            userAgent = $"{userAgent}-{appParams.ApplicationVersion}";
            return userAgent;
        }
    }
}
