/*
 * Builds the splash layout on top of LoadView, whose loader uses the white-on-transparent style
 * set in LoaderStyle. CreateViewContent stacks two regions vertically in the base view: a logo
 * region sized and padded by app brand, and a bottom-aligned column holding the reconnect and
 * contact buttons.
 */
using Stingray.UI.Behavior;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// First view displayed when the app starts. It display a logo while loading
    /// terms, or network check.
    /// </summary>
    public class SplashView : LoadView, Galaxie.Core.Page.Controller.ISplashView
    {
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = Constant.UI.LoadingStyle.WhiteLoaderOnTransparentBackground;

        //************************************************************
        // UI ELEMENT START HERE
        //************************************************************

        /// <summary>
        /// Contact button displayed under the reconnect button.
        /// </summary>
        public IButtonElement ContactUsButton { get; private set; }

        /// <summary>
        /// The brand displayed during the loading.
        /// </summary>
        public IImageElement Logo { get; private set; }

        /// <summary>
        /// Try to connect if no connectivity on device.
        /// </summary>
        public IButtonElement ReconnectButton { get; private set; }

        /// <summary>
        /// Create the the current view content on the container view. 
        /// </summary>
        protected override void CreateViewContent()
        {
            UIElementStackContainer MainLayoutView = new UIElementStackContainer {
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.MATCH_PARENT,
                Orientation = Orientation.VERTICAL,
            };
            View.AddChild(MainLayoutView);

            // STINGRAY gets 0.4 of the height with no bottom padding, any other brand 0.35 with 35
            // bottom padding. With the button column's 0.6, the stack fills 1.0 of the height for
            // STINGRAY and 0.95 otherwise.
            UIElementAbsoluteContainer absoluteLogoContainer = new UIElementAbsoluteContainer {
                WidthMode = SizeMode.MATCH_PARENT,
                HeightPercent = Setup.AppInformation.Brand == Communication.Galaxie.AppBrand.STINGRAY ? 0.4f : 0.35f,
                PaddingBottom = Setup.AppInformation.Brand == Communication.Galaxie.AppBrand.STINGRAY?0:35,
            };
            MainLayoutView.AddChild(absoluteLogoContainer);

            // Every brand loads the same logo resource; only the 20 top and 30 bottom padding
            // depends on brand, applied for STINGRAY alone.
            Logo = new ImageElement {
                Image = Image.FromResource(BrandedImages.StingrayIntroLogo),
                HeightMode = SizeMode.MATCH_PARENT,
                PaddingTop = Setup.AppInformation.Brand == Communication.Galaxie.AppBrand.STINGRAY?20:0,
                PaddingBottom = Setup.AppInformation.Brand == Communication.Galaxie.AppBrand.STINGRAY?30:0,
                ContentMode = ContentMode.FIT_CENTER,
                VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
            };
            // On tablets the logo gets a fixed width of 70 percent of the shorter screen side,
            // truncated to an int; a shorter side of 800 gives 560. On phones it spans the
            // container.
            if (Stingray.UI.Device.DeviceUtils.IsTablet)
            {
                Logo.Width = (int)(Constant.UI.DefaultStyles.ScreenShorterSide * 0.7f);
            }
            else
            {
                Logo.WidthMode = SizeMode.MATCH_PARENT;
            }
            absoluteLogoContainer.AddChild(Logo);

            // Both buttons are created without text. Reconnect spans the column's 300 width;
            // ContactUs sets no width and is centered by the column's gravity, BUTTON_MARGIN
            // below.
            ReconnectButton = new ButtonElement(Constant.UI.ButtonStyle.Important) {
                WidthMode = SizeMode.MATCH_PARENT,
            };
            ContactUsButton = new ButtonElement(Constant.UI.ButtonStyle.DarkBackground) {
                MarginTop = Constant.UI.MarginDimensions.BUTTON_MARGIN
            };

            // Fixed width of 300 and 0.6 of the height, aligned to the bottom and centered, keeps
            // the buttons in a narrow column beneath the logo.
            UIElementStackContainer buttonContainer = new UIElementStackContainer {
                Gravity = Stingray.UI.Property.Interface.Gravity.CENTER_HORIZONTAL,
                Width = 300,
                HeightPercent = 0.6f,
                VerticalLayoutGravity = LayoutGravity.BOTTOM,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
            };
            buttonContainer.AddChild(ReconnectButton);
            buttonContainer.AddChild(ContactUsButton);
            MainLayoutView.AddChild(buttonContainer);
        }
    }
}
