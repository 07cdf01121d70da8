/*
 * Builds a channel-filter screen: a top block with a title and up to two descriptions, a vertical
 * stack of bordered buttons managed by ButtonMenuHelper, and a warning box below them.
 * CreateViewContent builds every element once; SetupView then fills in the texts, shows or removes
 * the warning, and rebuilds the constraints that stack these blocks. When SetSplitViewParent is
 * called before the content is built, the loading container and the retry view go into that parent
 * instead of this view, and Dispose removes them from it. The button methods forward to
 * buttonMenuHelper, so they work only after CreateViewContent.
 */
using Galaxie.Core.Page.Controller.ChannelFilterController;
using Stingray.UI.Widget;
using System;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Graphic;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Widget.Style;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.View.ChannelFilterViews
{
    public class ChannelFilterSelectorView : RetryView, IChannelFilterSelectorView
    {
        /// <summary>
        /// Tablets get the loader on an opaque black background, phones on a transparent one.
        /// </summary>
        override protected ILoadingBehaviourStyle LoaderStyle { get; } = DeviceUtils.IsTablet ? LoadingStyle.WhiteLoaderOnBlackOpaqueBackground : LoadingStyle.WhiteLoaderOnTransparentBackground;

        private const float TEXT_WIDTH_PERCENTAGE = 0.93f;

        /// <summary>
        /// Border for every button on phones and for the buttons that aren't preselected on
        /// tablets.
        /// </summary>
        private readonly Color borderColor = Colors.WhiteAlpha30;

        /// <summary>
        /// Text colour used only on tablets, for the buttons that aren't preselected.
        /// </summary>
        private readonly Color defaultTextColor = Colors.WhiteAlpha80;

        private UIElementStackContainer buttonContainer;

        private ButtonMenuHelper buttonMenuHelper;

        private ITextElement firstDescriptionElement;
        private ITextElement secondDescriptionElement;

        private IUIElementContainer splitViewParent;

        private UIElementStackContainer textContainer;

        private ITextElement titleElement;

        /// <summary>
        /// Full shorter screen side on phones, 42% of it on tablets; it sets the text width and the
        /// warning margins in CreateViewContent.
        /// </summary>
        private readonly float width = DefaultStyles.ScreenShorterSide * (DeviceUtils.IsTablet ? 0.42f : 1);

        private UIElementAbsoluteContainer warningContainer;

        private ITextElement warningElement;

        private RetryViewComponent retryComponent;

        /// <summary>
        /// On tablets a preselected button gets a white border and white text while the others use
        /// the dimmer colours; on phones every button has white text and the standard border, so
        /// isPreselected changes nothing there. Long labels shrink to fit, down to half the font
        /// size.
        /// </summary>
        public void MakeButton(string text, Action buttonAction, bool isPreselected)
        {
            var button = new TextElement
            {
                WidthPercent = 0.7f,
                HeightMode = SizeMode.WrapContent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Text = text,
                MarginTop = 18,
                BorderColor = DeviceUtils.IsTablet && isPreselected ? Colors.White : borderColor,
                BorderWidth = 1,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                TextColor = isPreselected || !DeviceUtils.IsTablet ? Colors.White : defaultTextColor,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                PaddingTop = 7,
                PaddingBottom = 7,
                PaddingLeft = 4,
                PaddingRight = 4,
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.5f
            };

            // The helper owns the button from here, which is why ResetButtonContainer clears
            // buttons through it and not through buttonContainer.
            buttonMenuHelper.AddButton(button, buttonAction);
        }

        public void ResetButtonContainer()
        {
            buttonMenuHelper.RemoveAllButtons();
        }

        public void ResetIndicatorPosition(int index)
        {
            buttonMenuHelper.ResetIndicatorPosition(index);
        }

        public void SetIndicatorVisibility(Visibility visibility)
        {
            buttonMenuHelper.SetIndicatorVisibility(visibility);
        }

        /// <summary>
        /// CreateViewContent, CreateAndAddRetryView and Dispose read this field, so the loader is
        /// only moved into the parent if this call comes before the content is built.
        /// </summary>
        public void SetSplitViewParent(IUIElementContainer parent)
        {
            this.splitViewParent = parent;
        }

        public void SetupView(string title, string firstDescription, string secondDescription, bool hasWarning)
        {
            titleElement.Text = title;
            firstDescriptionElement.Text = firstDescription;

            // A null second description detaches its element instead of hiding it; an empty string
            // keeps the element and its top margin of 8.
            if (secondDescription == null)
            {
                ((UIElementContainer)secondDescriptionElement.Parent)?.RemoveChild(secondDescriptionElement);
            }
            else
            {
                secondDescriptionElement.Text = secondDescription;
            }

            // Gone so that no space is reserved for the warning; it is created as Invisible.
            warningElement.Visibility = hasWarning ? Visibility.Visible : Visibility.Gone;

            // Starts from the view's current constraints and rebuilds the vertical chain: text at
            // the top, buttons right below it, and the bottom edge taken either by the warning
            // container or by the view's own bottom.
            var constraints = new SCConstraintSet();
            constraints.Clone(View);
            constraints.ConstrainHeight(buttonContainer, -1);
            constraints.Connect(textContainer, ConstraintSide.Top, null, ConstraintSide.Top);
            constraints.Connect(buttonContainer, ConstraintSide.Top, textContainer, ConstraintSide.Bottom);
            if (hasWarning)
            {
                constraints.Connect(buttonContainer, ConstraintSide.Bottom, warningContainer, ConstraintSide.Top);
                constraints.Connect(warningContainer, ConstraintSide.Bottom, null, ConstraintSide.Bottom);
            }
            else
            {
                constraints.Connect(buttonContainer, ConstraintSide.Bottom, null, ConstraintSide.Bottom);
            }
            constraints.ApplyTo(View);
        }

        /// <summary>
        /// With a split parent, the retry view is added to it and kept in retryComponent so that
        /// Dispose can remove it; otherwise the base class places it.
        /// </summary>
        protected override IRetryView CreateAndAddRetryView()
        {
            if (splitViewParent == null)
            {
                return base.CreateAndAddRetryView();
            }
            retryComponent = new RetryViewComponent();
            splitViewParent.AddChild(retryComponent);
            return retryComponent;
        }

        protected override void CreateViewContent()
        {
            // Stacks the title and the descriptions vertically; the padding above and below keeps
            // this block clear of the view's edge and of the buttons.
            textContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                PaddingTop = MarginDimensions.MEDIUM_MARGIN,
                PaddingBottom = MarginDimensions.MEDIUM_MARGIN,
                VerticalLayoutGravity = LayoutGravity.Center,
                Orientation = Orientation.Vertical
            };

            ((UIElementContainer)View).AddChild(textContainer);

            // Text is 93% of the computed width; for a width of 375 this gives (int)348.75 = 348.
            var newWidth = (int)(width * TEXT_WIDTH_PERCENTAGE);
            var textStyle = new TextElementStyle
            {
                HeightMode = SizeMode.WrapContent,
                Width = newWidth,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Font = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextColor = Colors.White,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Top
            };

            // Uses the shared style but overrides the font and colour, so the title stands out
            // from the descriptions.
            titleElement = new TextElement(textStyle)
            {
                Font = Fonts.NORMAL.WithSize(DeviceUtils.IsTablet ? 24 : 20),
                TextColor = Colors.StingrayBlue
            };

            ((UIElementContainer)textContainer).AddChild(titleElement);

            firstDescriptionElement = new TextElement(textStyle)
            {
                MarginTop = 15
            };

            ((UIElementContainer)textContainer).AddChild(firstDescriptionElement);

            secondDescriptionElement = new TextElement(textStyle)
            {
                MarginTop = 8
            };

            ((UIElementContainer)textContainer).AddChild(secondDescriptionElement);

            // Its height is pinned in SetupView between the text block and the warning or the
            // view's bottom edge.
            buttonContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchChildren,
                Orientation = Orientation.Vertical,
            };

            ((UIElementContainer)View).AddChild(buttonContainer);

            warningContainer = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent
            };

            ((UIElementContainer)View).AddChild(warningContainer);

            // The top and bottom margins equal the side gap left by the narrower text; with width
            // 375 and newWidth 348 that is (int)13.5 = 13.
            warningElement = new TextElement(textStyle)
            {
                BackgroundColor = Colors.Black,
                BorderColor = Colors.RedWarning,
                BorderWidth = 1,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.HorizontalCenter,
                HorizontalLayoutGravity = LayoutGravity.Center,
                VerticalLayoutGravity = LayoutGravity.Center,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
                PaddingTop = PaddingDimensions.BUTTON_PADDING,
                PaddingBottom = PaddingDimensions.BUTTON_PADDING,
                MarginTop = (int)((width - newWidth) / 2f),
                MarginBottom = (int)((width - newWidth) / 2f),
                Visibility = Visibility.Invisible
            };

            ((UIElementContainer)warningContainer).AddChild(warningElement);

            var textAttributes = new TextAttributes
            {
                Font = Fonts.SEMIBOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                TextColor = Colors.RedWarning
            };

            // Builds the warning from Strings.SpecializedChannelsWarning with Strings.WarningText
            // given the semibold red attributes; secondDescriptionElement only builds the text and
            // shows none of it.
            warningElement.AttributedText = secondDescriptionElement.MakeAttributedText(Strings.SpecializedChannelsWarning, new[] { Strings.WarningText }, textAttributes);

            // Created after buttonContainer exists because the helper is given it along with the
            // view.
            buttonMenuHelper = new ButtonMenuHelper(View, buttonContainer, Colors.White);

            // In split mode the loading container is built here and added to the parent, next to
            // the retry view that CreateAndAddRetryView places there.
            if (splitViewParent != null)
            {
                LoadingContainer = LoadView.CreateLoadingContainer(LoaderStyle);

                splitViewParent.AddChild(LoadingContainer);
            }
        }

        /// <summary>
        /// Frees the helper and removes what was added to the split parent before the base class
        /// disposes the view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                buttonMenuHelper?.Dispose();
                buttonMenuHelper = null;

                if (splitViewParent != null)
                {
                    splitViewParent.RemoveChild(LoadingContainer);
                    if (retryComponent != null)
                    {
                        splitViewParent.RemoveChild(retryComponent);
                    }
                }
            }

            base.Dispose(disposing);
        }
    }
}
