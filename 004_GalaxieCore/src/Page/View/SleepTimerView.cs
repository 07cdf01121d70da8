/*
 * Builds the sleep timer screen as a tree of widgets and exposes the parts a controller needs
 * through the ISleepTimerView properties. CreateUIElements puts a vertical scroll element in the
 * base view, a padded vertical stack inside it, and a white rounded card inside that. The card
 * holds a title, a fixed-height row with the timer image and the start, pause and cancel buttons,
 * and a second row with the remaining-time text and an arrow. Pause starts hidden and shares the
 * centered slot with start.
 */
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Sleep timer view with controls to start, pause and cancel the timer.
    /// </summary>
    public class SleepTimerView : BaseView, Galaxie.Core.Page.Controller.ISleepTimerView
    {
        /// <summary>
        /// Side length shared by the timer image, the three buttons and their row height, so all
        /// four are 80 by 80; the buttons' corner radius of 40 is half of this, which makes them
        /// round.
        /// </summary>
        private const int IMAGE_SIZE = 80;

        //************************************************************
        // UI ELEMENT START HERE
        //************************************************************

        /// <summary>
        /// Set a timer
        /// </summary>
        public IImageElement ArrowTimer { get; private set; }

        /// <summary>
        /// Pause the timer if running.
        /// </summary>
        public IButtonElement PauseTimerButton { get; private set; }

        /// <summary>
        /// Countdown displayed of the timer.
        /// </summary>
        public ITextElement RemainingTimeText { get; private set; }

        /// <summary>
        /// Will reset/cancel the timer.
        /// </summary>
        public IButtonElement ResetTimerButton { get; private set; }

        /// <summary>
        /// Row holding the remaining time and the arrow.
        /// </summary>
        public IUIElementContainer SetTimerButton { get; private set; }

        /// <summary>
        /// Start a timer.
        /// </summary>
        public IButtonElement StartTimerButton { get; private set; }

        /// <summary>
        /// Card holding the timer content.
        /// </summary>
        public IUIElementContainer TimerContentView { get; private set; }

        /// <summary>
        /// Create the sleep timer UI inside the content panel
        /// </summary>
        protected override void CreateUIElements() {
            // Card style for TimerContentView: white, rounded, full width, with a height that
            // follows its content, so the card grows with each row added below.
            UIElementStyle trendingContentViewStyle = new UIElementStyle {
                BackgroundColor = Stingray.UI.Graphic.Color.WHITE,
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.WRAP_CONTENT,
                CornerRadius = 12f,
                PaddingBottom = Constant.UI.PaddingDimensions.BOTTOM_PADDING,
                PaddingTop = Constant.UI.PaddingDimensions.TOP_PADDING
            };
            // Make the view scrollable if the content is too long.
            VerticalScrollElement verticalScrollElement = new VerticalScrollElement {
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.MATCH_PARENT,
            };
            View.AddChild(verticalScrollElement);
            // Wraps its content so its height follows the card inside the scroll element;
            // SIDE_PADDING on top, left and right keeps the card off the screen edges.
            UIElementStackContainer verticalContainer = new UIElementStackContainer {
                Orientation = Orientation.VERTICAL,
                Distribution = Distribution.WEIGHT_SUM,
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.WRAP_CONTENT,
                PaddingTop = Constant.UI.PaddingDimensions.SIDE_PADDING,
                PaddingLeft = Constant.UI.PaddingDimensions.SIDE_PADDING,
                PaddingRight = Constant.UI.PaddingDimensions.SIDE_PADDING,
            };
            verticalScrollElement.AddChild(verticalContainer);

            #region Timer

            // The card takes the shared style through its constructor, then adds its own vertical
            // orientation and top margin.
            TimerContentView = new UIElementStackContainer(trendingContentViewStyle) {
                Orientation = Orientation.VERTICAL,
                MarginTop = Constant.UI.MarginDimensions.MEDIUM_MARGIN
            };
            verticalContainer.AddChild(TimerContentView);

            // TITLE
            TextElement broadcastChoiceTitleTextElement = new TextElement {
                Text = Galaxie.Core.Resources.Strings.SleepTimerTitle,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
                Font = Constant.UI.Fonts.NORMAL.WithSize(Constant.UI.FontDimensions.XLARGE_FONT_SIZE),
                MarginBottom = Constant.UI.MarginDimensions.SMALL_MARGIN
            };
            TimerContentView.AddChild(broadcastChoiceTitleTextElement);

            // Absolute container, so children are placed by layout gravity rather than stacked:
            // image left, pause and start centered, cancel right. Its fixed Height of IMAGE_SIZE
            // is what the children's MATCH_PARENT heights resolve to.
            UIElementAbsoluteContainer containerTimer = new UIElementAbsoluteContainer {
                WidthMode = SizeMode.MATCH_PARENT,
                Height = IMAGE_SIZE,
                MarginBottom = Constant.UI.MarginDimensions.SMALL_MARGIN,
                MarginLeft = Constant.UI.PaddingDimensions.SIDE_PADDING,
                MarginRight = Constant.UI.PaddingDimensions.SIDE_PADDING,
            };
            TimerContentView.AddChild(containerTimer);

            ImageElement imageTimer = new ImageElement {
                Image = Stingray.UI.Widget.Image.FromResource(Images.SleepTimer),
                Width = IMAGE_SIZE,
                HeightMode = SizeMode.MATCH_PARENT,
                HorizontalLayoutGravity = LayoutGravity.LEFT
            };
            containerTimer.AddChild(imageTimer);

            // Created with Visibility GONE while StartTimerButton, which has the same centered
            // gravity and size, stays visible; both occupy the same slot of the absolute
            // container, so showing both would draw one over the other.
            PauseTimerButton = new ButtonElement {
                Text = Galaxie.Core.Resources.Strings.PauseLabel,
                Visibility = Visibility.GONE,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
                HeightMode = SizeMode.MATCH_PARENT,
                Width = IMAGE_SIZE,
                BorderWidth = 1,
                BorderColor = Constant.UI.Colors.StingrayBlue,
                CornerRadius = 40
            };
            containerTimer.AddChild(PauseTimerButton);

            StartTimerButton = new ButtonElement {
                Text = Galaxie.Core.Resources.Strings.StartLabel,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
                HeightMode = SizeMode.MATCH_PARENT,
                Width = IMAGE_SIZE,
                BorderWidth = 1,
                BorderColor = Constant.UI.Colors.StingrayBlue,
                CornerRadius = 40
            };
            containerTimer.AddChild(StartTimerButton);

            // Uses the Important button style instead of a blue border and sits at the right edge,
            // opposite the image.
            ResetTimerButton = new ButtonElement(Constant.UI.ButtonStyle.Important) {
                Text = Galaxie.Core.Resources.Strings.CancelLabel,
                HorizontalLayoutGravity = LayoutGravity.RIGHT,
                HeightMode = SizeMode.MATCH_PARENT,
                Width = IMAGE_SIZE,
                CornerRadius = 40
            };
            containerTimer.AddChild(ResetTimerButton);

            // CONTENT
            SetTimerButton = new UIElementAbsoluteContainer() {
                WidthMode = SizeMode.MATCH_PARENT,
                PaddingTop = Constant.UI.PaddingDimensions.TOP_PADDING,
                PaddingBottom = Constant.UI.PaddingDimensions.BOTTOM_PADDING,
                HeightMode = SizeMode.WRAP_CONTENT,
                MarginRight = Constant.UI.PaddingDimensions.SIDE_PADDING - 8,
                MarginLeft = Constant.UI.PaddingDimensions.SIDE_PADDING - 8,
            };
            // SetTimerButton is a container, not a button. Its side margins are SIDE_PADDING minus
            // 8, and each child adds a margin of 8 back, so the text and arrow end up inset by
            // exactly SIDE_PADDING, matching the row above.
            TimerContentView.AddChild(SetTimerButton);

            // Created with no text here; left gravity puts it at the opposite end from the arrow,
            // which is right-aligned and vertically centered in the same absolute container.
            RemainingTimeText = new TextElement {
                HorizontalLayoutGravity = LayoutGravity.LEFT,
                TextColor = Constant.UI.Colors.StingrayBlue,
                Font = Constant.UI.Fonts.NORMAL.WithSize(Constant.UI.FontDimensions.XXLARGE_FONT_SIZE),
                MarginLeft = 8,
            };
            SetTimerButton.AddChild(RemainingTimeText);

            ArrowTimer = new ImageElement {
                Image = Stingray.UI.Widget.Image.FromResource(Images.IconArrow),
                HorizontalLayoutGravity = LayoutGravity.RIGHT,
                VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                MarginRight = 8,
            };
            SetTimerButton.AddChild(ArrowTimer);
            #endregion
        }
    }
}
