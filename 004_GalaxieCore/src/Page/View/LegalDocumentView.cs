using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Shows a legal document (privacy policy, EULA) in a web view that fills the whole view; the
    /// controller loads the document text into it.
    /// </summary>
    public class LegalDocumentView : RetryView, ILegalDocumentView
    {
        protected override ILoadingBehaviourStyle LoaderStyle => LoadingStyle.GrayLoaderOnWhiteBackground;

        public IWebViewElement WebView { get; private set; }

        protected override void CreateViewContent()
        {
            var webView = new WebViewElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
            };
            WebView = webView;
            View.AddChild(webView);
        }
    }
}
