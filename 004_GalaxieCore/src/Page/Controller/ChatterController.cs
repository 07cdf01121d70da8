/*
 * Shows a survey page in the view's web view. SetupView sends the web view's loading state to the
 * model's loading feedback, then loads a URL built from SurveyId, the account's session id and the
 * server environment parsed from the configured API base. The URL is built only once, in
 * SetupView, so SurveyId has to be set before then.
 */
using Communication.AppServer;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class ChatterController : GalaxieController<ChatterModel, IChatterView>
    {
        private readonly IAccount account;

        private readonly IWebViewNavigation webViewNavigation;

        private readonly IServerConfig serverConfig;

        /// <summary>
        /// Base address; the survey id and query parameters are appended after it.
        /// </summary>
        private const string CHATTER_BASE_URL = "https://chatter.one/";

        public ChatterController(ChatterModel model, IChatterView viewHolder, ControllerConstructorParams constructorParams, IAccount account, IWebViewNavigation webViewNavigation, IServerConfig serverConfig) : base(model, viewHolder, constructorParams)
        {
            this.account = InstanceHolder.Hold(account);
            this.webViewNavigation = InstanceHolder.Hold(webViewNavigation);
            this.serverConfig = InstanceHolder.Hold(serverConfig);
        }

        public override string Title => "";

        public int SurveyId { get; set; }

        protected override void DoBinding(Binding bindingView)
        {
        }

        protected override void SetupView()
        {
            webViewNavigation.OnPageLoading = OnPageLoading;
            webViewNavigation.ClearCacheOnComplete = true;
            ViewHolder.WebView.SetWebViewNavigation(webViewNavigation);

            ViewHolder.WebView.LoadUrl(BuildChatterSurveyUrl());
        }

        private string BuildChatterSurveyUrl()
        {
            string suid = account.SessionInfo?.Suid;
            ServerEnvironment env = ServerEnvironmentParser.Parse(serverConfig.ApiBase);
            // A Volatile environment is reported as Production in the URL.
            if (env == ServerEnvironment.Volatile)
            {
                env = ServerEnvironment.Production;
            }
            // For SurveyId 42 in Production this gives the base followed by
            // "42?suid=...&env=Production". When there is no session info, suid is null and is
            // written as an empty string.
            var url = $"{CHATTER_BASE_URL}{SurveyId}?suid={suid}&env={env}";
            return url;
        }

        /// <summary>
        /// Starts loading feedback when a page begins loading and stops it when loading ends.
        /// </summary>
        private void OnPageLoading(bool isLoading)
        {
            if (isLoading)
            {
                Model.StartLoadingFeedback();
            }
            else
            {
                Model.StopLoadingFeedback();
            }
        }
    }
}
