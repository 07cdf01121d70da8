/*
 * Builds a full-screen black error screen. It shows a looping error animation, a title, a message,
 * a retry button and an initially invisible details button, all stacked and centred vertically.
 * The constructor calls CreateView to create the children and then copies the title and message
 * from a ModelError. The buttons are exposed as properties with no click handlers attached here,
 * so the owner must wire RetryButton and MoreDetailsButton.
 */
using Stingray.UI.Widget;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Core.API.Utils;

namespace Galaxie.Core.Page.Component
{
    /// <summary>
    /// Holds its widgets in one ConstraintContainer whose vertical order comes from a constraint
    /// set.
    /// </summary>
    public class ErrorView : UIElementAbsoluteContainer
    {
        public LottieAnimationElement Icon { get; set; }
        public ITextElement Message { get; set; }
        public IButtonElement MoreDetailsButton { get; set; }
        public IButtonElement RetryButton { get; set; }
        public ITextElement Title { get; set; }

        /// <summary>
        /// CreateView must run before the texts are assigned, because Title and Message stay null
        /// until it creates them. A null error throws a NullReferenceException when Title is read.
        /// </summary>
        public ErrorView(ModelError error)
        {
            CreateView();

            Title.Text = error.Title;
            Message.Text = error.Message;
        }

        /// <summary>
        /// Each call adds a new constraint container and replaces all five widget properties, so it
        /// is meant to run once per instance.
        /// </summary>
        public void CreateView()
        {
            HeightMode = SizeMode.Match;
            WidthMode = SizeMode.Match;
            // Makes the overlay take clicks itself across the whole matched area.
            EnableClick = true;
            BackgroundColor = Core.Constant.UI.Colors.Black;

            // Spans the full width with twice the login side padding on both sides. It wraps its
            // height and is centred vertically, so the whole stack sits in the middle of the
            // screen.
            var constraint = new ConstraintContainer
            {
                WidthMode = SizeMode.Match,
                HeightMode = SizeMode.Wrap,
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
                PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING * 2,
                PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING * 2
            };
            AddChild(constraint);

            // Has a fixed 150 height with wrapped width, and loops the same ErrorMessageAnimation
            // resource that dialogs use for Alert.
            Icon = new LottieAnimationElement
            {
                WidthMode = SizeMode.Wrap,
                Height = 150,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            };
            constraint.AddChild(Icon);
            Icon.LoadAnimation(Images.ErrorMessageAnimation + ".json");
            Icon.StartAnimation(shouldLoop: true);

            Title = new TextElement
            {
                WidthMode = SizeMode.Match,
                HeightMode = SizeMode.Wrap,
                Font = Fonts.BOLD.WithSize(FontDimensions.XXXLARGE_FONT_SIZE),
                TextColor = Stingray.UI.Graphic.Color.WHITE,
                TextAlignment = TextAlignment.CenterHorizontalVertical
            };
            constraint.AddChild(Title);

            Message = new TextElement
            {
                WidthMode = SizeMode.Match,
                HeightMode = SizeMode.Wrap,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextColor = Stingray.UI.Graphic.Color.WHITE,
                TextAlignment = TextAlignment.CenterHorizontalVertical
            };
            constraint.AddChild(Message);

            RetryButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Resources.Strings.Retry,
                Width = 200,
                CornerRadius = 8.0f,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            };
            constraint.AddChild(RetryButton);

            // A one-line text button with a transparent background. Its font shrinks to as little
            // as 0.75 of its size to fit the 200 width before it falls back to an ellipsis. It
            // starts Invisible, so the owner must show it.
            MoreDetailsButton = new ButtonElement
            {
                Width = 200,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                BorderWidth = 0,
                Font = Fonts.NORMAL.WithSize(FontDimensions.SMALL_FONT_SIZE),
                CornerRadius = Core.Constant.UI.Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                Lines = 1,
                LineBreak = LineBreak.Ellipsis,
                PaddingLeft = PaddingDimensions.BUTTON_PADDING,
                PaddingRight = PaddingDimensions.BUTTON_PADDING,
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.75f,
                Text = Resources.Strings.ErrorDetails,
                TextColor = Stingray.UI.Graphic.Color.LIGHT_GRAY,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                Visibility = Visibility.Invisible
            };
            // Both the normal and the highlighted states are set transparent, so pressing the
            // button changes no background colour.
            MoreDetailsButton.SetBackgroundColorForState(Stingray.UI.Graphic.Color.TRANSPARENT, ControlElementState.Normal);
            MoreDetailsButton.SetBackgroundColorForState(Stingray.UI.Graphic.Color.TRANSPARENT, ControlElementState.Highlighted);
            constraint.AddChild(MoreDetailsButton);

            // The set is cloned only after all five children are added. ApplyTo then writes the
            // connections back to the container.
            var set = new SCConstraintSet();
            set.Clone(constraint);

            // Builds a vertical chain of icon, title, message, retry and details. The gaps are 0,
            // 10, 10, 30 and 10, and the icon's top has no target view.
            set.Connect(Icon, ConstraintSide.Top, null, ConstraintSide.Top, 0);

            set.Connect(Title, ConstraintSide.Top, Icon, ConstraintSide.Bottom, 10);

            set.Connect(Message, ConstraintSide.Top, Title, ConstraintSide.Bottom, 10);

            set.Connect(RetryButton, ConstraintSide.Top, Message, ConstraintSide.Bottom, 30);

            set.Connect(MoreDetailsButton, ConstraintSide.Top, RetryButton, ConstraintSide.Bottom, 10);
            // Adds a 30 gap below the details button, with no target view, closing the chain at
            // the bottom.
            set.Connect(MoreDetailsButton, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 30);

            set.ApplyTo(constraint);
        }
    }
}
