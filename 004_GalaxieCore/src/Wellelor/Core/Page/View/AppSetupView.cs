/*
 * Builds the app setup screen as a full-screen vertical stack whose top block holds the brand
 * logo. The block's height share and the logo's paddings switch on AppInformation.Brand, and the
 * logo's width switches on whether the device is a tablet.
 */
using Communication.Galaxie;

using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;

using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

using static Stingray.UI.Widget.ContentMode;
using static Stingray.UI.Widget.Image;

namespace Galaxie.Core.Page.View
{
    public class AppSetupView : BaseView, IAppSetupView
    {
        protected override void CreateUIElements()
        {
            var containerStack = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                Orientation = Orientation.Vertical,
            };
            View.AddChild(containerStack);

            // For the brand tested here the top block takes 40% of the stack height with no bottom
            // padding. Any other brand gets 35% and 35 units of padding below.
            var sideInformationContainer = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightPercent = AppInformation.Brand == AppBrand.Navidrome ? 0.4f : 0.35f,
                PaddingBottom = (AppInformation.Brand == AppBrand.Navidrome ? 0 : 35),
            };
            containerStack.AddChild(sideInformationContainer);

            var iconApp = new ImageElement
            {
                Image = FromResource(BrandedImages.StingrayIntroLogo),
                HeightMode = SizeMode.MatchParent,
                PaddingTop = (AppInformation.Brand == AppBrand.Navidrome ? 20 : 0),
                PaddingBottom = (AppInformation.Brand == AppBrand.Navidrome ? 30 : 0),
                ContentMode = ScaleAspectFit,
                VerticalLayoutGravity = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center,
            };
            // On tablets the logo width is fixed at 70% of the screen's shorter side, so 1000
            // gives 700. On phones it fills the block's width, and ScaleAspectFit keeps the
            // image's proportions in both cases.
            if (DeviceUtils.IsTablet)
            {
                iconApp.Width = (int)(DefaultStyles.ScreenShorterSide * 0.7f);
            }
            else
            {
                iconApp.WidthMode = SizeMode.MatchParent;
            }

            sideInformationContainer.AddChild(iconApp);
        }
    }
}
