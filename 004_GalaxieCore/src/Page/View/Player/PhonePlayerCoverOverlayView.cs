/*
 * Builds the phone layout of the player cover overlay: a left-aligned vertical column of the
 * channel, track and artist buttons, plus the clock button only when the app brand is
 * GLZ_WEBRADIO, and fills that button with sleep-timer text. CreateElements puts the background
 * into the supplied overlay container and wraps that container in a clipping RootContainer. It
 * then places the buttons in an inner constraint container chained top to bottom, and positions
 * that container with a second constraint set.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using static Stingray.UI.Property.Interface.SizeMode;
using static Stingray.UI.Widget.ConstraintSide;

namespace Galaxie.Core.Page.View.Player;

internal class PhonePlayerCoverOverlayView : BasePlayerCoverOverlayView
{
    private ConstraintContainer overlayContainer;

    /// <summary>
    /// The clock button is null-checked because it may not exist yet. Its text is the sleep timer
    /// title, a space, then the formatted time.
    /// </summary>
    public override void UpdateSleepTimer(TimeSpan sleepTimerTime)
    {
        if (ClockButton is not null)
            ClockButton.Text = Strings.SleepTimerTitle + " " +
                               StringUtils.FormatSecondsToTimeFormat(sleepTimerTime);
    }

    /// <summary>
    /// Both size modes wrap content, so each button takes the size of its image and text. With font
    /// adjustment off, the large font keeps its size instead of shrinking to fit.
    /// </summary>
    protected override IImageTextButtonElement CreateCoverButton(string image, string imagePressed, string text)
    {
        return new ImageTextButtonElement
        {
            WidthMode = WrapContent,
            HeightMode = WrapContent,
            Image = image,
            ImagePressed = imagePressed,
            Text = text,
            AdjustFontSizeToWidth = false,
            PaddingImageText = 7,
            Font = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
            BorderWidth = 0,
            CornerRadius = 2f,
            HorizontalLayoutGravity = LayoutGravity.Left
        };
    }

    protected override IUIElement CreateElements(ConstraintContainer anOverlayContainer, IUIElement backgroundElement)
    {
        overlayContainer = anOverlayContainer;

        // This one flag decides three things that must agree: whether ClockButton is added,
        // whether it is in the chain array, and whether it gets a constraint.
        bool isGlzWebRadio = Setup.AppInformation.Brand == Communication.Galaxie.AppBrand.GLZ_WEBRADIO;

        overlayContainer.AddChild(backgroundElement);


        // The root fills its parent and clips, so overlay content stays inside the cover area.
        RootContainer = new UIElementAbsoluteContainer
        {
            WidthMode = MatchParent, HeightMode = MatchParent, ClipsToBounds = true, UseAbsolutePositioning = true
        };

        RootContainer.AddChild(overlayContainer);

        // Create the overlay views
        ConstraintContainer container = new()
        {
            WidthMode = MatchParent,
            HeightMode = MatchContent,
            HorizontalLayoutGravity = LayoutGravity.Left,
            PaddingLeft = 16,
            PaddingTop = 32,
            PaddingBottom = 32
        };

        overlayContainer.AddChild(container);


        container.AddChild(ChannelButton);

        container.AddChild(TrackButton);

        container.AddChild(ArtistButton);

        if (isGlzWebRadio)
        {
            container.AddChild(ClockButton);
        }

        // Array order sets the top-to-bottom order of the vertical chain.
        IUIElement[] chains = isGlzWebRadio
            ? new IUIElement[] { ChannelButton, TrackButton, ArtistButton, ClockButton }
            : new IUIElement[] { ChannelButton, TrackButton, ArtistButton };

        ChainElement chainElement = new()
        {
            HeightMode = MatchContent, Gravity = Gravity.Top, Orientation = Orientation.Vertical, ChainSpread = ChainSpread.SPREAD
        };

        container.AddChild(chainElement);


        // Clones the inner container's current constraints, then anchors each button's Left side
        // with a null target so the column lines up on one edge.
        SCConstraintSet constraintSet = new();
        constraintSet.Clone(container);
        constraintSet.Connect(ChannelButton, Left, null, Left);
        constraintSet.Connect(TrackButton, Left, null, Left);
        constraintSet.Connect(ArtistButton, Left, null, Left);

        if (isGlzWebRadio)
        {
            constraintSet.Connect(ClockButton, Left, null, Left);
        }

        constraintSet.CreateChain(chainElement, chains);
        constraintSet.ApplyTo(container);


        // Places the inner container inside overlayContainer by setting its width and connecting
        // its Left and Right sides with null targets. It then creates the same chain again before
        // applying.
        SCConstraintSet scConstraintSet = new();

        scConstraintSet.Clone(overlayContainer);
        scConstraintSet.ConstrainWidth(container, -1);
        scConstraintSet.Connect(container, Left, null, Left);
        scConstraintSet.Connect(container, Right, null, Right);
        scConstraintSet.CreateChain(chainElement, chains);
        scConstraintSet.ApplyTo(overlayContainer);

        // Returns nothing; the built elements are reached through overlayContainer and
        // RootContainer.
        return null;
    }
}
