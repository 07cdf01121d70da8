/*
 * Builds a self-contained dialog panel with a top background image, an animation, two headline
 * lines, a message paragraph, a nested block of stacked rows with an icon, a continue button and a
 * dismiss icon. The constructor creates each child, adds it to the container, then positions all
 * of them with one constraint set applied at the end. The two private helpers only build and
 * return elements, which the constructor adds. The single callback given to the constructor is
 * wired to both the continue button and the dismiss icon, so either one triggers the same action.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface.Implementor;
using UIColor = Stingray.UI.Graphic.Color;

using static Galaxie.Core.Constant.UI.DialogStyles;
using static Galaxie.Core.Constant.UI.Fonts;
using static Galaxie.Core.Constant.UI.Colors;
using static Galaxie.Core.Constant.UI.FontDimensions;

namespace Galaxie.Core.Page.Dialog
{
    public sealed class AttDialogComponent : ConstraintContainer
    {
        private static readonly UIColor HIGHLIGHT_COLOR = UIColor.FromHex("D72570");

        /// <summary>
        /// Evaluated once when the type initializes: 36 on tablets, 28 otherwise. It sets both the
        /// headline base font and the highlight font, so highlighted words keep the size of the
        /// text around them.
        /// </summary>
        private static readonly int LINE_TEXT_FONT_SIZE = DeviceUtils.IsTablet ? 36 : 28;

        /// <summary>
        /// Shared by both CreateLineText calls. Only its font is set here; the text color is
        /// assigned inside CreateLineText before each use.
        /// </summary>
        private readonly TextAttributes lineTextHighlightAttributes = new TextAttributes { Font = BLACK.WithSize(LINE_TEXT_FONT_SIZE) };

        /// <summary>
        /// The action is handed to two click handlers, the continue button and the dismiss icon, so
        /// this callback alone cannot tell which one was pressed.
        /// </summary>
        public AttDialogComponent(Action action)
            : base(typeof(IUIElementStyleImplementor), DefaultDialogStyle)
        {
            // PaddingBottom leaves space below the continue button, which is the last element in
            // the vertical chain.
            PaddingBottom = 16;
            BorderWidth = 0;
            BackgroundColor = BlackDialog;

            // Completely customized dialog proper
            var backgroundImage = new ImageElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.Fixed,
                ContentMode = ContentMode.ScaleAspectFill,
                CornerRadius = CornerRadius,
                CornersWithRadius = Corners.LeftTop | Corners.RightTop,
                Image = global::Stingray.UI.Widget.Image.FromResource(Images.BackgroundPopupAtt + (DeviceUtils.Platform == Platform.Android ? ".jpg" : ""))
            };
            // The resource name gets a ".jpg" suffix only on Android; other platforms receive the
            // bare name. Only the top corners are rounded because the image covers the top of the
            // dialog.
            AddChild(backgroundImage);

            var upgradeAnimation = new LottieAnimationElement
            {
                WidthMode = SizeMode.WrapContent,
                Height = 180,
            };
            // Unlike the background image, the animation name always gets ".json", whatever the
            // platform. Playback is started here, inside the constructor.
            upgradeAnimation.LoadAnimation(Images.UpgradeAnimation + ".json");
            upgradeAnimation.StartAnimation(true);

            AddChild(upgradeAnimation);

            // Both lines receive the same highlight phrase. Both strings are upper-cased first, so
            // the containment check in CreateLineText compares text of matching case.
            var messageFirstLine = CreateLineText(Strings.AttKeepListeningFreePart1.ToUpper(), Strings.AttKeepListeningFreeHighlight.ToUpper());
            var messageSecondLine = CreateLineText(Strings.AttKeepListeningFreePart2.ToUpper(), Strings.AttKeepListeningFreeHighlight.ToUpper());
            AddChild(messageFirstLine);
            AddChild(messageSecondLine);

            // Holds up to 6 lines, and its text may shrink to half size if it still does not fit.
            var lineMessage = new TextElement(DefaultMessageStyle)
            {
                Text = Strings.AttPersonalizedAds,
                Lines = 6,
                MinimumScalingFactor = 0.5f
            };
            AddChild(lineMessage);

            var clickAllowComponent = MakeClickAllowComponent();

            AddChild(clickAllowComponent);

            var continueButton = new ButtonElement(DefaultImportantButtonStyle)
            {
                Text = Strings.Continue,
                Font = BOLD.WithSize(FONTSIZE_IMPORTANT_ROUND_BUTTON)
            };
            continueButton.SetClickAction(action, true);

            AddChild(continueButton);

            var dismissButton = new ImageElement(DefaultDismissImageStyle)
            {
                Image = DefaultDismissImage
            };

            dismissButton.SetClickAction(action, true);

            AddChild(dismissButton);

            // Every child was added above, so each element named in the connections already
            // belongs to this container when the set is cloned from it and applied.
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(this);
            // Each headline line may be at most the default dialog width minus 8, that is 4 per
            // side. For example, a width of 300 gives 292. Because the line has one line and
            // adjusts its font to width, longer text shrinks instead of wrapping.
            constraintSet.ConstrainMaxWidth(messageFirstLine, StyledDialogStyles.DefaultDialogWidth - 4 * 2);
            constraintSet.ConstrainMaxWidth(messageSecondLine, StyledDialogStyles.DefaultDialogWidth - 4 * 2);

            // The dismiss icon is offset 10 from the top and right through a null target and sits
            // outside the vertical chain, so it lies over the top of the background image.
            constraintSet.Connect(dismissButton, ConstraintSide.Top, null, ConstraintSide.Top, 10);
            constraintSet.Connect(dismissButton, ConstraintSide.Right, null, ConstraintSide.Right, 10);
            constraintSet.CenterHorizontally(upgradeAnimation);
            constraintSet.CenterHorizontally(messageFirstLine);
            constraintSet.CenterHorizontally(messageSecondLine);
            constraintSet.Connect(upgradeAnimation, ConstraintSide.Top, null, ConstraintSide.Top, 10);

            constraintSet.Connect(messageFirstLine, ConstraintSide.Top, upgradeAnimation, ConstraintSide.Bottom, 10);
            constraintSet.Connect(messageSecondLine, ConstraintSide.Top, messageFirstLine, ConstraintSide.Bottom, 5);

            constraintSet.Connect(lineMessage, ConstraintSide.Top, messageSecondLine, ConstraintSide.Bottom, 15);
            constraintSet.Connect(clickAllowComponent, ConstraintSide.Top, lineMessage, ConstraintSide.Bottom, 10);
            constraintSet.Connect(continueButton, ConstraintSide.Top, clickAllowComponent, ConstraintSide.Bottom, 15);

            // The background's bottom is tied to the nested block's top, so it spans from the top
            // edge down behind the animation, headlines and message.
            constraintSet.Connect(backgroundImage, ConstraintSide.Top, null, ConstraintSide.Top);
            constraintSet.Connect(backgroundImage, ConstraintSide.Bottom, clickAllowComponent, ConstraintSide.Top);

            constraintSet.ApplyTo(this);
        }

        /// <summary>
        /// Returns a single-line label with black text on a white background that can shrink to
        /// half size. When text contains highlightedText, the attributed text built from that
        /// phrase replaces the plain text; otherwise the plain text stays.
        /// </summary>
        private ITextElement CreateLineText(string text, string highlightedText)
        {
            // Writes the shared field on every call with the same constant, so successive calls
            // leave it unchanged.
            lineTextHighlightAttributes.TextColor = HIGHLIGHT_COLOR;
            var lineText = new TextElement
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.WrapContent,
                Text = text,
                MarginBottom = 4,
                Font = BLACK.WithSize(LINE_TEXT_FONT_SIZE),
                TextColor = Black,
                BackgroundColor = White,
                PaddingLeft = 6,
                PaddingRight = 6,
                Lines = 1,
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.5f,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            // string.Contains is ordinal and case-sensitive, which is why the constructor
            // upper-cases both arguments before calling.
            if (text.Contains(highlightedText))
            {
                lineText.AttributedText = lineText.MakeAttributedText(text, new[] { highlightedText }, lineTextHighlightAttributes);
            }
            return lineText;
        }

        /// <summary>
        /// Builds the nested block: a headline row, then two stacked rows sharing one background
        /// color, a one-unit separator between them and an icon over the lower row. The returned
        /// container matches the parent's width and wraps its height.
        /// </summary>
        private IUIElement MakeClickAllowComponent()
        {
            var clickAllowComponent = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent
            };

            var upArrowText = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Text = Strings.AttClickInNextScreen,
                TextColor = HIGHLIGHT_COLOR,
                Font = BOLD.WithSize(XLARGE_FONT_SIZE),
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.5f,
                Lines = 1,
                PaddingLeft = 10,
                PaddingRight = 10,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            clickAllowComponent.AddChild(upArrowText);

            // Its shrink factor of 0.33 lets the text drop to a third of its font size before it
            // must fit. Margins of 50 on each side make it narrower than the headline row.
            var disallowButton = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Text = Strings.AttButtonNoTracking,
                TextColor = GrayLight7DAlpha50,
                Font = NORMAL.WithSize(XLARGE_FONT_SIZE),
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.33f,
                Lines = 1,
                BackgroundColor = GrayLight28,
                MarginLeft = 50,
                MarginRight = 50,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Padding = 8
            };
            clickAllowComponent.AddChild(disallowButton);

            // Uses the same background as the row above, with only the bottom corners rounded, so
            // the two rows read as one block rounded at its base.
            var allowButton = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Text = Strings.AttButtonAllow,
                TextColor = White,
                Font = BLACK.WithSize(XLARGE_FONT_SIZE),
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.5f,
                Lines = 1,
                BackgroundColor = GrayLight28,
                MarginLeft = 50,
                MarginRight = 50,
                HorizontalLayoutGravity = LayoutGravity.Center,
                CornerRadius = 8,
                CornersWithRadius = Corners.LeftBottom | Corners.RightBottom,
                Padding = 8
            };
            clickAllowComponent.AddChild(allowButton);

            // One unit tall. Its width comes from being tied to the lower row's left and right
            // edges, and its bottom sits on that row's top, on the boundary between the two rows.
            var separatorMiddle = new UIElement
            {
                Height = 1,
                WidthMode = SizeMode.Fixed,
                BackgroundColor = GrayLight7DAlpha50
            };
            clickAllowComponent.AddChild(separatorMiddle);

            var iconAllow = new ImageElement
            {
                WidthMode = SizeMode.Fixed,
                HeightMode = SizeMode.Fixed,
                Image = Image.FromResource(Images.CircleAtt),
                ContentMode = ContentMode.ScaleAspectFill
            };
            clickAllowComponent.AddChild(iconAllow);

            // spacer5 and spacer10 are both 10 tall and hold no content. They give the icon
            // anchors 10 above and 10 below the lower row.
            var spacer5 = new UIElement
            {
                WidthMode = SizeMode.MatchParent,
                Height = 10
            };
            clickAllowComponent.AddChild(spacer5);

            var spacer10 = new UIElement
            {
                WidthMode = SizeMode.MatchParent,
                Height = 10
            };
            clickAllowComponent.AddChild(spacer10);

            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(clickAllowComponent);

            // The rows stack with no gaps: headline at the top, then the upper row, then the lower
            // row.
            constraintSet.Connect(upArrowText, ConstraintSide.Top, null, ConstraintSide.Top);
            constraintSet.Connect(disallowButton, ConstraintSide.Top, upArrowText, ConstraintSide.Bottom);
            constraintSet.Connect(allowButton, ConstraintSide.Top, disallowButton, ConstraintSide.Bottom);
            constraintSet.Connect(separatorMiddle, ConstraintSide.Bottom, allowButton, ConstraintSide.Top);
            constraintSet.Connect(separatorMiddle, ConstraintSide.Left, allowButton, ConstraintSide.Left);
            constraintSet.Connect(separatorMiddle, ConstraintSide.Right, allowButton, ConstraintSide.Right);
            // Besides being centered on the lower row, the icon's top is tied to the spacer above
            // and its bottom to the spacer below. That span is 20 taller than the row, so the icon
            // reaches over the separator and into the upper row.
            constraintSet.CenterVertically(iconAllow, allowButton);
            constraintSet.Connect(spacer5, ConstraintSide.Bottom, allowButton, ConstraintSide.Top);
            constraintSet.Connect(spacer10, ConstraintSide.Top, allowButton, ConstraintSide.Bottom);

            // Inset 25 from both the left and right edges of the lower row.
            constraintSet.Connect(iconAllow, ConstraintSide.Left, allowButton, ConstraintSide.Left, 25);
            constraintSet.Connect(iconAllow, ConstraintSide.Right, allowButton, ConstraintSide.Right, 25);
            constraintSet.Connect(iconAllow, ConstraintSide.Top, spacer5, ConstraintSide.Top);
            constraintSet.Connect(iconAllow, ConstraintSide.Bottom, spacer10, ConstraintSide.Bottom);

            // Applied to the nested container rather than the dialog; the constructor then adds it
            // and chains it between the message and the continue button.
            constraintSet.ApplyTo(clickAllowComponent);

            return clickAllowComponent;
        }
    }
}
