/*
 * Builds the tablet cover overlay: a clipping absolute root holds the overlay container, which
 * holds the given background and a vertically centered stack. The stack has a row with the track,
 * channel and artist buttons, and for one brand it also has the clock button below that row. Each
 * cover button is an exact-size image-and-text button with a large font and TextPosition.Left.
 * UpdateSleepTimer writes a title line and a time line into ClockButton, and CreateElements sets
 * that button to two word-wrapped lines when it adds it.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Player
{
    //======================================================================
    // Class TabletPlayerCoverOverlayView
    //======================================================================
    internal class TabletPlayerCoverOverlayView: BasePlayerCoverOverlayView
    {
        #region Const

        /// <summary>
        /// Height of the empty element that separates the button row from the clock button below
        /// it.
        /// </summary>
        private const int SPACING_BETWEEN_ROWS = 40;

        #endregion


        #region Protected methods

        /// <summary>
        /// Both image states and the label go onto one button whose width and height are exact, so
        /// the caller or layout has to give it a size.
        /// </summary>
        protected override IImageTextButtonElement CreateCoverButton(string                       image,
                                                                     string                       imagePressed,
                                                                     string                       text)
        {
            return new ImageTextButtonElement(new ButtonElementStyle())
            {
                Image            = image,
                ImagePressed     = imagePressed,
                WidthMode        = SizeMode.Exact,
                HeightMode       = SizeMode.Exact,
                Text             = text,
                PaddingImageText = 3,
                Font             = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextPosition     = TextPosition.Left,
                TextAlignment    = TextAlignment.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
        }


        protected override IUIElement CreateElements(ConstraintContainer overlayContainer,
                                                     IUIElement          backgroundElement)
        {
            // Absolute positioning with clipping, so anything the overlay lays out past the root's
            // bounds is cut off.
            RootContainer = new UIElementAbsoluteContainer
            {
                UseAbsolutePositioning = true,
                ClipsToBounds          = true
            };
            RootContainer.AddChild(overlayContainer);

            overlayContainer.AddChild(backgroundElement);

            // The stack's height is exact and it is centered vertically in the overlay, so the
            // button row and clock stay together in the middle.
            var centerContainer = new UIElementStackContainer
            {
                HeightMode              = SizeMode.Exact,
                WidthMode               = SizeMode.WrapContent,
                Orientation             = Orientation.Vertical,
                VerticalLayoutGravity   = LayoutGravity.Center
            };

            overlayContainer.AddChild(centerContainer);

            var lastRowContainer = new UIElementStackContainer
            {
                WidthMode               = SizeMode.WrapContent,
                Height                  = 110,
                Orientation             = Orientation.Horizontal,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Distribution            = Distribution.EvenlyPaced
            };

            // With EvenlyPaced distribution these zero-width elements are counted as items, so the
            // two on each side add even gaps between the edges and the three real buttons.
            lastRowContainer.AddChild(new UIElement { Width = 0 });
            lastRowContainer.AddChild(new UIElement { Width = 0 });
            lastRowContainer.AddChild(TrackButton);
            lastRowContainer.AddChild(ChannelButton);
            lastRowContainer.AddChild(ArtistButton);
            lastRowContainer.AddChild(new UIElement { Width = 0 });
            lastRowContainer.AddChild(new UIElement { Width = 0 });

            centerContainer.AddChild(lastRowContainer);

            // A fixed 40-unit gap between the button row and the clock button.
            centerContainer.AddChild(new UIElement { Height = SPACING_BETWEEN_ROWS });

            // The clock button is added only for the brand that has one (see CreateButtons).
            if (AppInformation.Brand == Communication.Galaxie.AppBrand.SomaFM)
            {
                centerContainer.AddChild(ClockButton);
                // UpdateSleepTimer puts a newline between the title and the time, so two lines
                // with word breaks keep both parts visible.
                ClockButton.Lines     = 2;
                ClockButton.LineBreak = LineBreak.Word;
            }

            return null;
        }

        #endregion


        #region Public methods

        public override void UpdateSleepTimer(System.TimeSpan sleepTimerTime)
        {
            // The text is the sleep timer title, a newline, and the remaining time formatted by
            // StringUtils; this matches the two-line setup of ClockButton.
            ClockButton.Text = $"{Strings.SleepTimerTitle}\n{StringUtils.FormatSecondsToTimeFormat(sleepTimerTime)}";
        }

        #endregion
    }
}
