/*
 * Configures an image-and-text button in its constructor: a fixed icon, white text that dims to
 * half-alpha white when pressed, small rounded corners, 40-unit side padding and the Facebook
 * background colour.
 */
using Stingray.UI.Widget;
using Galaxie.Core.Constant.UI;

namespace Galaxie.Core.Page.Component
{
    public class FacebookButtonElement: ImageTextButtonElement
    {
        public FacebookButtonElement()
        {
            Image                       = Images.FbIcon;

            SetTextColorForState(Colors.White, ControlElementState.Normal);
            SetTextColorForState(Colors.WhiteAlpha50, ControlElementState.Pressed);
            Font = Fonts.NORMAL.WithSize(FontDimensions.FONTSIZE_NORMAL_ROUND_BUTTON);
            CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS;
            PaddingLeft = 40;
            PaddingRight = 40;
            PaddingImageText = 10;

            BackgroundColor  = Colors.FacebookColor;
            // The label may shrink to fit the button width, with 0.75 set as the minimum scaling
            // factor.
            AdjustFontSizeToWidth = true;
            MinimumScalingFactor = 0.75f;
        }
    }
}
