/*
 * Builds a scrollable white card with a title, a header row holding an image and an on/off toggle,
 * a list of shutdown timer rows, and an add-timer button, and tracks one row view per timer.
 * CreateUIElements has to have run before CreateShutdownTimers or UpdateTimers, because both add
 * rows to the container it creates. CreateShutdownTimers sets up the timer-to-row dictionary and
 * the click callback, so it must come before UpdateTimers, which clears the container and the
 * dictionary and rebuilds every row. A tap on a row passes that row's own ShutdownTimer to the
 * stored callback.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Styles = Stingray.UI.Widget.Style;
using Sizes = Stingray.UI.Property.Interface;
using Fonts = Galaxie.Core.Constant.UI.Fonts;
using Colors = Galaxie.Core.Constant.UI.Colors;
using Color = Stingray.UI.Graphic.Color;
using Dimensions = Galaxie.Core.Constant.UI.Dimensions;

namespace Galaxie.Core.Page.View
{
    public class AutomaticShutdownView : BaseView, IAutomaticShutdownView
    {
        /// <summary>
        /// Used for both width and height, so the header image is an 80 by 80 square.
        /// </summary>
        private const int IMAGE_SIZE = 80;
        /// <summary>
        /// Assigned only in CreateUIElements; until then it is null and adding a timer row fails.
        /// </summary>
        private UIElementStackContainer shutdownTimersContainer = null!;
        /// <summary>
        /// Each row's click lambda reads this field when tapped, so replacing it affects rows that
        /// already exist; while it is null, taps do nothing.
        /// </summary>
        private Action<ShutdownTimer>? onEditTimer;
        /// <summary>
        /// Keyed by ShutdownTimer with TryAdd, so a timer that compares equal to one already added
        /// still gets a row on screen but is not recorded here.
        /// </summary>
        private ConcurrentDictionary<ShutdownTimer, ShutdownTimerView> timerList = null!;

        public IButtonElement AddTimerButton { get; private set; } = null!;
        public IToggleElement ShutdownToggle { get; private set; } = null!;

        public void CreateShutdownTimers(IImmutableList<ShutdownTimer> timers, Action<ShutdownTimer> onClickTimer)
        {
            // Starts a fresh dictionary; rows already in the container stay there, because only
            // UpdateTimers removes them.
            timerList = new ConcurrentDictionary<ShutdownTimer, ShutdownTimerView>();
            onEditTimer = onClickTimer;

            foreach (var shutdownTimer in timers)
            {
                CreateShutdownTimerView(shutdownTimer);
            }
        }

        public void UpdateTimers(IImmutableList<ShutdownTimer> timers)
        {
            // Rows and dictionary entries are cleared together so the two stay in step, and the
            // new rows follow the order of the list passed in.
            shutdownTimersContainer.RemoveAllChild();
            timerList.Clear();

            foreach (var shutdownTimer in timers)
            {
                CreateShutdownTimerView(shutdownTimer);
            }
        }

        protected override void CreateUIElements()
        {
            var backgroundStyle = new UIElementStyle
            {
                BackgroundColor = Color.WHITE,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                CornerRadius = 12,
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
                PaddingTop = PaddingDimensions.TOP_PADDING,
            };
            // Nesting runs View, then this scroll element, then mainContainer, then the white
            // card, so the card scrolls when the timer list grows past the screen.
            var views = new VerticalScrollElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };

            View.AddChild(views);

            UIElementStackContainer mainContainer = new UIElementStackContainer
            {
                Orientation = Sizes.Orientation.Vertical,
                Distribution = Sizes.Distribution.Center,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                PaddingTop = PaddingDimensions.SIDE_PADDING,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
            };
            views.AddChild(mainContainer);

            UIElementStackContainer cardContainer = new UIElementStackContainer(backgroundStyle)
            {
                Orientation = Sizes.Orientation.Vertical
            };
            mainContainer.AddChild(cardContainer);

            TextElement titleText = new TextElement
            {
                HorizontalLayoutGravity = Sizes.LayoutGravity.Center,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
                Text = Strings.ShutdownTimers
            };
            cardContainer.AddChild(titleText);

            // An absolute container lets the left-gravity image and the right-gravity toggle share
            // one row without a stacking order between them.
            UIElementAbsoluteContainer toggleContainer = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MatchParent,
                MarginLeft = PaddingDimensions.SIDE_PADDING,
                MarginRight = PaddingDimensions.SIDE_PADDING,
            };
            cardContainer.AddChild(toggleContainer);

            ImageElement image = new ImageElement
            {
                Image = Image.FromResource(Images.ShutdownTimer)!,
                Width = IMAGE_SIZE,
                Height = IMAGE_SIZE,
                HorizontalLayoutGravity = Sizes.LayoutGravity.Left
            };
            toggleContainer.AddChild(image);

            ShutdownToggle = new ToggleElement()
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.WrapContent,
                PaddingRight = 5,
                HorizontalLayoutGravity = Sizes.LayoutGravity.Right,
                VerticalLayoutGravity = Sizes.LayoutGravity.Center,
            };
            toggleContainer.AddChild(ShutdownToggle);

            var buttonStyle = new ButtonElementStyle
            {
                CornerRadius = 0,
                BorderWidth = 0
            };
            buttonStyle.SetTextColorForState(Colors.StingrayBlue, ControlElementState.Default);
            buttonStyle.SetTextColorForState(Colors.StingrayBluePressed, ControlElementState.Pressed);
            // The background is transparent in both states, so pressing the button changes only
            // its text colour, from StingrayBlue to StingrayBluePressed.
            buttonStyle.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Default);
            buttonStyle.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Pressed);

            AddTimerButton = new ButtonElement(buttonStyle)
            {
                WidthMode = SizeMode.MatchParent,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                Text = Strings.AddShutdownTimer,
                Font = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                TextAlignment = Styles.Interface.TextAlignment.Left,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING
            };

            shutdownTimersContainer = new UIElementStackContainer()
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Orientation = Sizes.Orientation.Vertical
            };
            // The timer container is added before AddTimerButton, so the button always sits below
            // the last timer row.
            cardContainer.AddChild(shutdownTimersContainer);

            cardContainer.AddChild(AddTimerButton);
        }

        private void CreateShutdownTimerView(ShutdownTimer shutdownTimer)
        {
            ShutdownTimerView shutdownTimerView = new ShutdownTimerView()
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                MarginTop = 10,
                MarginBottom = 10
            };
            shutdownTimerView.CreateView();
            shutdownTimerView.UpdateTimerInfo(shutdownTimer);

            shutdownTimersContainer.AddChild(shutdownTimerView);
            // The row is placed in the container even when TryAdd returns false for a duplicate
            // key.
            timerList.TryAdd(shutdownTimer, shutdownTimerView);

            // The lambda captures this row's timer, so each row reports its own timer, not the
            // last one in the loop.
            shutdownTimerView.SetClickAction(() => onEditTimer?.Invoke(shutdownTimer));
        }
    }
}
