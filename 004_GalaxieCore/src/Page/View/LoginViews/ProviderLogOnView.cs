/*
 * Fills the login view with a single white web view that matches its constraints in both
 * directions. The view is exposed as WebView so the page it shows can be driven from outside.
 */
using Galaxie.Core.Constant.UI;
using Stingray.UI.Behavior.Style;
using Galaxie.Core.Page.Controller.LoginController;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class ProviderLogOnView : LoadView, IProviderLogOnView
    {
        public IWebViewElement WebView { get; private set; }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        protected override void CreateViewContent()
        {
            WebView = new WebViewElement()
            {
                BackgroundColor = Colors.White,
                WidthMode = SizeMode.MatchConstraint,
                HeightMode = SizeMode.MatchConstraint
            };

            View.AddChild(WebView);
        }
    }
}
