/*
 * Chooses the Chromecast receiver app ID and sets it, with a fixed message namespace, on the
 * shared Chromecast context. The three dependencies come in through the constructor and are kept
 * through an InstanceHolder that Dispose releases. InitChromecast must run before Dispose, since
 * Dispose nulls the fields it reads.
 */
using System;
using Communication.AppServer;
using Communication.Galaxie;
using Stingray.Chromecast.Context;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Utils;

namespace Galaxie.Core.Chromecast
{
	public class ChromecastAppIdInitializer : IDisposable, IChromecastAppIdInitializer
    {
        private readonly InstanceHolder instanceHolder;
        
        private IChromecastContext chromecastContext;
        
        private IProductionBuild productionBuild;
        
        private IUserPreference userPreference;
  
        public ChromecastAppIdInitializer(IUserPreference userPreference,
            IProductionBuild productionBuild,
            IChromecastContext chromecastContext)
        {
            instanceHolder = new InstanceHolder();
            this.userPreference = instanceHolder.Hold(userPreference);
            this.productionBuild = instanceHolder.Hold(productionBuild);
            this.chromecastContext = instanceHolder.Hold(chromecastContext);
        }

        public void Dispose()
        {
            instanceHolder?.Dispose();
            userPreference = null;
            productionBuild = null;
            chromecastContext = null;
        }
        
        public void InitChromecast()
        {
            // Production builds always keep this ID; the branches below apply only to other
            // builds.
            var chromecastAppId = "YOUR_PROD_CHROMECAST_APP_ID"; // Prod
            if (!productionBuild.IsProductionBuild)
            {
                // A non-empty custom ID stored in the user preferences takes priority over the
                // environment-based choice.
                var customChromecastAppId = userPreference.GetString("AppsSettings_CustomChromecastAppID", string.Empty);
                if (!string.IsNullOrEmpty(customChromecastAppId))
                {
                    chromecastAppId = customChromecastAppId;
                }
                else
                {
                    // Otherwise the ID follows the server environment parsed from the stored API
                    // base URL. An environment that matches none of the three checks below keeps
                    // the prod ID set above.
                    var appServerUrl = ServerEnvironmentParser.Parse(userPreference.GetString("AppsSettings_ApiBaseUrl", "api-test.example/api/"));
                    if (appServerUrl == ServerEnvironment.Staging)
                    {
                        chromecastAppId = "YOUR_STAGING_CHROMECAST_APP_ID";
                    }
                    if (appServerUrl == ServerEnvironment.Production)
                    {
                        chromecastAppId = "YOUR_PRODUCTION_SERVER_CHROMECAST_APP_ID";
                    }
                    if (appServerUrl == ServerEnvironment.Nonprod)
                    {
                        chromecastAppId = "YOUR_NONPROD_CHROMECAST_APP_ID";
                    }
                }
            }

            // Both values are written on every call, so calling again after the preferences change
            // replaces the earlier ID.
            chromecastContext.AppId = chromecastAppId;
            chromecastContext.CommunicationNamespace = "urn:x-cast:com.example.music.chromecast";
        }
    }
}
