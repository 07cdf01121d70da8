/*
 * Builds the About screen as a scrollable vertical stack: a tappable logo, descriptive text, a
 * version label and three buttons. Every tap is turned into an AboutCommand raised through
 * OnCommand, so the view holds no behaviour of its own. CreateUIElements must run before
 * SetVersionInfo, because it is what assigns versionInfo.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Widget;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.View;

public class AboutView : BaseView, IAboutView
{
    /// <summary>
    /// Stays null until CreateUIElements runs, so calling SetVersionInfo earlier throws
    /// NullReferenceException.
    /// </summary>
    private ITextElement versionInfo;

    /// <summary>
    /// Starts as an empty lambda so the click handlers can invoke it even when nothing has
    /// subscribed.
    /// </summary>
    public event Action<AboutCommand> OnCommand = a => { };

    public void SetVersionInfo(string versionInfoText)
    {
        versionInfo.Text = versionInfoText;
    }

    protected override void CreateUIElements()
    {
        var scrollElement = new VerticalScrollElement
        {
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.MatchParent
        };

        var container = new UIElementStackContainer
        {
            Orientation = Orientation.Vertical,
            Distribution = Distribution.Weighted,
            WidthMode = SizeMode.MatchParent,
            PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING,
            PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING,
        };

        // OnPlatform chooses one of the two lambdas by platform: the first gives the container a
        // Fixed height, the second makes it fill the parent.
        DeviceUtils.OnPlatform(() => { return container.HeightMode = SizeMode.Fixed; }, () => { return container.HeightMode = SizeMode.MatchParent; });

        View.AddChild(scrollElement);
        scrollElement.AddChild(container);

        // A zero-height element opens the weighted stack, and a matching one closes it at the end,
        // so the content sits between two empty items.
        container.AddChild(new UIElement { Height = 0 });

        var stingrayLogo = new ImageElement
        {
            Image = Image.FromResource(BrandedImages.StingrayLogoBlack),
            HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
        };
        container.AddChild(stingrayLogo);

        stingrayLogo.SetClickAction(() =>
        {
            // Tapping the logo is reported like a button press, as AboutCommand.Logo.
            OnCommand(AboutCommand.Logo);
        });

        var contentText = new TextElement
        {
            Text = Strings.AboutContent,
            TextColor = Colors.GrayLight7D,
            HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
            Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet ? FontDimensions.LARGE_FONT_SIZE : FontDimensions.MEDIUM_FONT_SIZE),
            WidthMode = SizeMode.MatchParent
        };

        container.AddChild(contentText);

        // Holds no text until SetVersionInfo supplies it.
        versionInfo = new TextElement
        {
            Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet ? FontDimensions.XLARGE_FONT_SIZE : FontDimensions.LARGE_FONT_SIZE),
            HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
            TextColor = Colors.StingrayBlue,
            MarginTop = MarginDimensions.SMALL_MARGIN,
            MarginBottom = MarginDimensions.SMALL_MARGIN
        };

        container.AddChild(versionInfo);

        var buttonsContainer = new UIElementStackContainer
        {
            Orientation = Orientation.Vertical,
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.WrapContent,
            PaddingTop = MarginDimensions.BUTTON_MARGIN,
            PaddingBottom = PaddingDimensions.LOGIN_BOTTOM_PADDING
        };

        container.AddChild(buttonsContainer);

        var contactUsButton = new ButtonElement(ButtonStyle.WhiteBackground)
        {
            Text = Strings.ContactUs
        };

        buttonsContainer.AddChild(contactUsButton);

        // Unlike the other two buttons, this one passes false as a second argument to
        // SetClickAction.
        contactUsButton.SetClickAction(() =>
        {
            OnCommand(AboutCommand.ContactUs);
        }, false);
       
        var privacyPolicyButton = new ButtonElement(ButtonStyle.WhiteBackground)
        {
            Text = Strings.PrivacyPolicyLabel,
            MarginTop = MarginDimensions.BUTTON_MARGIN
        };

        buttonsContainer.AddChild(privacyPolicyButton);

        privacyPolicyButton.SetClickAction(() =>
            {
                OnCommand(AboutCommand.PrivacyPolicy);
            });

        var eulaButton = new ButtonElement(ButtonStyle.WhiteBackground)
        {
            Text = Strings.EulaLabel,
            MarginTop = MarginDimensions.BUTTON_MARGIN
        };

        buttonsContainer.AddChild(eulaButton);

        eulaButton.SetClickAction(() =>
            {
                OnCommand(AboutCommand.EULA);
            });

      
        // Closing spacer that pairs with the opening one.
        container.AddChild(new UIElement { Height = 0 });
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Clearing the event drops this view's references to its subscribers.
            OnCommand = null;
        }

        base.Dispose(disposing);
    }
}
