/*
 * Provides a full-screen black error overlay that starts hidden. From top to bottom it shows a
 * looping animation, a title, a message, a Retry button and an optional details button. Both
 * buttons raise OnRetryCommand, with RetryCommand.Retry or RetryCommand.ShowDetails.
 * ChangeRetryVisibility shows or hides the overlay and the details button. Dispose swaps the event
 * back to a no-op.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.View;
using Galaxie.Core.Resources;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Component
{
    public class RetryViewComponent : UIElementAbsoluteContainer, IRetryView
    {
        /// <summary>
        /// Kept as a field because ChangeRetryVisibility toggles it after construction; the other
        /// children are only locals in CreateView.
        /// </summary>
        private IButtonElement moreDetailsButton;

        /// <summary>
        /// The no-op default lets the click lambdas invoke the event without a null check, even
        /// when nothing has subscribed.
        /// </summary>
        public event Action<RetryCommand> OnRetryCommand = _ => { };

        public RetryViewComponent()
        {
            CreateView();
        }

        /// <summary>
        /// Part of IRetryView, but this view has no separate loader, so calls have no effect.
        /// </summary>
        public void ChangeLoaderVisibility(bool visible)
        { }

        /// <summary>
        /// The two flags are applied separately. For example, (true, false) shows the overlay with
        /// only the Retry button, and (false, true) hides everything, because the details button
        /// lives inside the hidden overlay.
        /// </summary>
        public void ChangeRetryVisibility(bool isViewVisible, bool showDetails)
        {
            Visibility = isViewVisible ? Visibility.Visible : Visibility.Gone;
            moreDetailsButton.Visibility = showDetails ? Visibility.Visible : Visibility.Gone;
        }

        protected override void Dispose(bool disposing)
        {
            // Replacing the event with a no-op drops every external subscriber, so the view no
            // longer references them and a click after disposal reaches nothing.
            OnRetryCommand = _ => { };
            base.Dispose(disposing);
        }

        private void CreateView()
        {
            Visibility = Visibility.Gone;
            HeightMode = SizeMode.MatchParent;
            WidthMode = SizeMode.MatchParent;
            EnableClick = true;
            BackgroundColor = Colors.Black;

            // Centered vertically with FitContent height, so the stacked content sits in the
            // middle of the black overlay. Its side padding is twice the login side padding on
            // each side.
            ConstraintContainer container = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.FitContent,
                VerticalLayoutGravity = LayoutGravity.Center,
                PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING * 2,
                PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING * 2
            };
            AddChild(container);

            // Setting up this animation with and height results in a softer loading, so avoid setting that up
            var animation = new LottieAnimationElement
            {
                WidthMode = SizeMode.FitContent,
                Height = 150,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            container.AddChild(animation);
            // The asset name is built by appending ".json" to the image constant. The animation
            // loops, and nothing in this class stops it.
            animation.LoadAnimation(Images.ErrorMessageAnimation + ".json");
            animation.StartAnimation(loop: true);

            TextElement titleLabel = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.FitContent,
                Text = Strings.ErrorViewTitle,
                Font = Fonts.BOLD.WithSize(FontDimensions.XXXLARGE_FONT_SIZE),
                TextColor = Color.WHITE,
                TextAlignment = TextAlignment.Center
            };
            container.AddChild(titleLabel);

            TextElement errorMessageLabel = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.FitContent,
                Text = Strings.ErrorViewMessage,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextColor = Color.WHITE,
                TextAlignment = TextAlignment.Center
            };
            container.AddChild(errorMessageLabel);

            ButtonElement retryButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.Retry,
                Width = 200,
                CornerRadius = 8,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            // Each button only reports which command was chosen; subscribers decide what retrying
            // or showing details means.
            retryButton.SetClickAction(() => OnRetryCommand(RetryCommand.Retry), true);
            container.AddChild(retryButton);

            moreDetailsButton = new ButtonElement
            {
                Width = 200,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                BorderWidth = 0,
                Font = Fonts.NORMAL.WithSize(FontDimensions.SMALL_FONT_SIZE),
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                Lines = 1,
                LineBreak = LineBreak.TailTruncation,
                PaddingLeft = PaddingDimensions.BUTTON_PADDING,
                PaddingRight = PaddingDimensions.BUTTON_PADDING,
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.75f,
                Text = Strings.ErrorDetails,
                TextColor = Color.LIGHT_GRAY,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Visibility = Visibility.Gone
            };
            // The background is transparent in both the normal and highlighted states, so pressing
            // the button shows no fill behind its light-gray text.
            moreDetailsButton.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Normal);
            moreDetailsButton.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Highlighted);
            moreDetailsButton.SetClickAction(() => OnRetryCommand(RetryCommand.ShowDetails), true);
            container.AddChild(moreDetailsButton);

            // The constraints stack the children vertically. The fixed gaps add up to 90 (10 + 10
            // + 30 + 10 + 30), added to the 150-high animation and the heights of the text and
            // buttons, and that total becomes the FitContent height of the container.
            SCConstraintSet constraintSset = new SCConstraintSet();
            constraintSset.Clone(container);
            constraintSset.Connect(animation, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            constraintSset.Connect(titleLabel, ConstraintSide.Top, animation, ConstraintSide.Bottom, 10);
            constraintSset.Connect(errorMessageLabel, ConstraintSide.Top, titleLabel, ConstraintSide.Bottom, 10);
            constraintSset.Connect(retryButton, ConstraintSide.Top, errorMessageLabel, ConstraintSide.Bottom, 30);
            constraintSset.Connect(moreDetailsButton, ConstraintSide.Top, retryButton, ConstraintSide.Bottom, 10);
            // Anchoring the last button to the bottom closes the chain, so the container's height
            // follows from its contents.
            constraintSset.Connect(moreDetailsButton, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 30);
            constraintSset.ApplyTo(container);
        }
    }
}
