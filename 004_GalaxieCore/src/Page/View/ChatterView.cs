/*
 * Fills the page with one web view that matches its parent in both directions, and uses a gray
 * loader on a white background while loading. WebView stays null until CreateViewContent has run.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View
{
    public class ChatterView : LoadView, IChatterView
    {
        protected override ILoadingBehaviourStyle LoaderStyle => LoadingStyle.GrayLoaderOnWhiteBackground;
        public WebViewElement WebView { get; private set; }

        protected override void CreateViewContent()
        {
            WebView = new WebViewElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
            };
            View.AddChild(WebView);
        }
    }
}
