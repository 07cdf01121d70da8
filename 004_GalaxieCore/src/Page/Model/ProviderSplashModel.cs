/*
 * Splash-page model that holds the app settings for display and hands the log-on flow back to
 * logOnNavigation when asked.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
    public class ProviderSplashModel : LoadModel
    {
        private readonly ILogOnNavigation logOnNavigation;

        public ProviderSplashModel(IUIThreadQueue uiThread, ILogOnNavigation logOnNavigation, IAppSettings appSettings)
            : base(uiThread)
        {
            AppSettings = InstanceHolder.Hold(appSettings);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
        }

        public IAppSettings AppSettings { get; set; }

        /// <summary>
        /// Continues the log-on navigation when the splash page is done.
        /// </summary>
        public void ContinueNavigation()
        {
            logOnNavigation.ContinueLogOnNavigation();
        }
    }
}
