/*
 * Hosts a web view that loads the selected provider's logon URL and hands each completed URL to
 * the model. The constructor subscribes to the model's LinkAccountCompleted, and Dispose disposes
 * the navigation object and unsubscribes. Provider must be set before SetupView and
 * OnResumeTransitionCompleted, since both dereference it. When the model reports
 * ShouldBypassLogOn, a bypass command with the provider id is sent after the resume transition
 * finishes.
 */
using System.Web;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Widget;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class ProviderLogOnController : GalaxieController<ProviderLogOnModel, IProviderLogOnView>
    {
        private IWebViewNavigation webViewNavigation;

        public ProviderLogOnController(ProviderLogOnModel model, IProviderLogOnView viewHolder, ControllerConstructorParams constructorParams, 
            IWebViewNavigation webViewNavigation) : base(model, viewHolder, constructorParams)
        {
            this.webViewNavigation = InstanceHolder.Hold(webViewNavigation);
            Model.LinkAccountCompleted += OnLinkAccountCompleted;
        }

        public override string Title => Strings.TvProviderTitle;
        public Provider Provider { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                webViewNavigation?.Dispose();
                webViewNavigation = null;
                // Unsubscribing drops the model's reference back to this controller.
                Model.LinkAccountCompleted -= OnLinkAccountCompleted;
            }
            base.Dispose(disposing);
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void OnResumeTransitionCompleted()
        {
            base.OnResumeTransitionCompleted();
            // This runs on every completed resume transition, so the bypass is sent again each
            // time the page resumes while the flag stays true.
            if (Model.ShouldBypassLogOn)
            {
                Model.SendBypassCommand(Provider.Id);
            }
        }

        protected override void SetupView()
        {
            base.SetupView();

            // The callbacks and cache setting are assigned before the URL is loaded, so the first
            // loading and completion events already reach this controller.
            webViewNavigation.OnCompleted = OnLoginCompleted;
            webViewNavigation.OnPageLoading = OnPageLoaded;
            webViewNavigation.ClearCacheOnComplete = true;
            
            var webView = ViewHolder.WebView;
            webView.SetWebViewNavigation(webViewNavigation);
            webView.LoadUrl(Provider.LogOnUrl);
        }

        private void OnLinkAccountCompleted()
        {
            webViewNavigation.ClearCookies();
        }

        private bool OnLoginCompleted(string url)
        {
            // The boolean from SendLogOnCommand goes straight back to the navigation object, with
            // the provider's RedirectTokenName passed along with the URL.
            return Model.SendLogOnCommand(url, Provider.RedirectTokenName);
        }

        private void OnPageLoaded(bool isLoading)
        {
            // True starts the model's loading feedback and false stops it. The null-conditional
            // skips the call when Model is null.
            if (isLoading)
            {
                Model?.StartLoadingFeedback();
            }
            else
            {
                Model?.StopLoadingFeedback();
            }
        }
    }
}
