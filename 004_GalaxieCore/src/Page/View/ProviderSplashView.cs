/*
 * Builds a full-screen provider splash with a cropped background image and a continue button at
 * the bottom, and raises ContinueIntent when the button is clicked. CreateView must run before
 * ButtonProperties or SplashScreenUri is set, because both setters write to elements that
 * CreateView creates. ButtonProperties applies each style field only when its Specified flag is
 * set and otherwise falls back to a fixed default.
 */
using System;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View;

public class ProviderSplashView : IProviderSplashView, IViewHolder, IDisposable
{
    /// <summary>
    /// Starting with an empty handler lets the click action invoke the event without a null check
    /// when nobody has subscribed.
    /// </summary>
    public event Action ContinueIntent = () => { };

    private IButtonElement continueButton;
    private IImageElement providerBackgroundImage;
    
    public ButtonProperties ButtonProperties
    {
        set
        {
            continueButton.Text = value.IsTextSpecified ? value.Text : Strings.Continue;
            continueButton.TextColor = value.IsTextColorSpecified ? value.TextColor : Constant.UI.Colors.White;
            FontType fontType = FontType.System;
            // The font type arrives as a string; if it is unspecified or does not parse as a
            // FontType, the System font is kept.
            if (value.IsTextFontTypeSpecified && Enum.TryParse(value.TextFontType, out FontType parsedFontType))
            {
                fontType = parsedFontType;
            }
            int fontSize = value.IsTextFontSizeSpecified ? value.TextFontSize : Constant.UI.FontDimensions.FONTSIZE_NORMAL_ROUND_BUTTON;
            continueButton.Font = Font.MakeSystemFont(fontType, fontSize);
            continueButton.BorderWidth = value.IsBorderWidthSpecified ? value.BorderWidth : 0;
            continueButton.BorderColor = value.IsBorderColorSpecified ? value.BorderColor : Color.TRANSPARENT;
            // A radius of half the button height rounds the ends fully; this needs both the flag
            // and Rounded to be true, otherwise the corners stay square.
            continueButton.CornerRadius = value.IsRoundedSpecified && value.Rounded ? Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT / 2f : 0f;
            continueButton.BackgroundColor = value.IsBackgroundColorSpecified ? value.BackgroundColor : Constant.UI.Colors.StingrayBlue;
        }
    }

    public Uri SplashScreenUri
    {
        set
        {
            // A null URI clears the image; any other URI is loaded from its absolute string form.
            providerBackgroundImage.Image = value == null ? null : Image.FromUrl(value.AbsoluteUri);
        }
    }

    public IUIElement CreateView()
    {
        UIElementAbsoluteContainer rootLayout = new UIElementAbsoluteContainer
        {
            HeightMode = SizeMode.Fill,
            WidthMode = SizeMode.Fill,
        };
        
        providerBackgroundImage = new ImageElement
        {
            HeightMode = SizeMode.Fill,
            WidthMode = SizeMode.Fill,
            ContentMode = ContentMode.Crop
        };
        rootLayout.AddChild(providerBackgroundImage);

        // The button is 70% of the container's width, centred horizontally and sitting 20 units
        // above the bottom edge.
        continueButton = new ButtonElement
        {
            Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT,
            WidthPercent = 0.7f,
            MarginBottom = 20,
            VerticalLayoutGravity = LayoutGravity.Bottom,
            HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
        };
        // The event is read on each click, so the controller's handler attached in SetupView
        // (after CreateView) fires.
        continueButton.SetClickAction(() => ContinueIntent(), true);
        rootLayout.AddChild(continueButton);
        
        return rootLayout;
    }

    /// <summary>
    /// This is the standard dispose pattern: the virtual Dispose(bool) does nothing here and is
    /// meant to be overridden by subclasses that hold resources.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }
}
