/*
 * Builds the three-part main layer used by Galaxie pages: a full-size background container, a
 * full-size view container and a black header with a back button. The constructor creates and
 * configures all three, and AddToMainLayer attaches them to a window in a fixed order.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page
{
    public class GalaxieMainLayerLayout : IMainLayerLayout
    {
        public GalaxieMainLayerLayout()
        {
            // The two image keys supply the back button's normal and pressed looks.
            Header = new HeaderElement(
                Images.ButtonBackArrow,
                Images.ButtonBackArrowPressed
            )
            {
                BackgroundColor = Constant.UI.Colors.DeepBlack,
                WidthMode = SizeMode.MatchParent
            };
            // Set through the type, not the Header instance just created.
            HeaderElement.BackButton.AccessibilityLabel = Strings.AccessibilityBack;
            // The header's view is created here, before any window receives it.
            Header.CreateView();

            BackgroundContainer = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };

            ViewContainer = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                PaddingTop = 50
            };
        }

        public IUIElementContainer BackgroundContainer { get; }
        public HeaderElement Header { get; }
        public IUIElementContainer ViewContainer { get; }

        public void AddToMainLayer(IUIForegroundWindow mainLayer)
        {
            // The background goes first and the header last, after the content container.
            mainLayer.AddChild(BackgroundContainer);
            mainLayer.AddChild(ViewContainer);
            mainLayer.AddChild(Header);
        }
    }
}
