/*
 * Builds the visual element for one toast. Create makes a fixed-height, auto-width absolute
 * container with the default toast background and small padding. It then switches on ToastType,
 * casts the settings to the matching subtype and lets one Fill method add one or two labels, all
 * made by CreateToastLabel. The alert and warning fillers also replace the background colour.
 * Nothing is kept between calls, so each call returns a new element.
 */
using System;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Constant;
using Stingray.UI.Graphic;

namespace Galaxie.Core.Page.Toast
{
    public class ToastFactory : IToastFactory
    {
        /// <summary>
        /// A label is 23 tall, while the container leaves 50 − 4 − 4 = 42 of inner height once top
        /// and bottom padding are taken off.
        /// </summary>
        private const int LABEL_HEIGHT = 23;
        private const int SMALL_PADDING = 4;
        private const int TOAST_HEIGHT = 50;
        /// <summary>
        /// These fonts are built once and shared by every toast; the large bold font is used only
        /// for alerts.
        /// </summary>
        private static readonly Font FONT_BOLD = Fonts.BOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE);
        private static readonly Font FONT_LARGE_BOLD = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE);
        private static readonly Font FONT_NORMAL = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE);
        public IUIElement Create(ToastSettings setting)
        {
            ToastType toastType = setting.ToastType;
            UIElementAbsoluteContainer container = new UIElementAbsoluteContainer
            {
                BackgroundColor = Galaxie.Core.Constant.UI.Colors.ToastColor,
                WidthMode = SizeMode.AUTO,
                Height = TOAST_HEIGHT,
                PaddingLeft = SMALL_PADDING,
                PaddingRight = SMALL_PADDING,
                PaddingTop = SMALL_PADDING,
                PaddingBottom = SMALL_PADDING
            };

            // Each case casts the settings to the subtype its type tag implies, so a settings
            // object whose ToastType disagrees with its class throws InvalidCastException. A type
            // with no case falls through and returns an empty container in the default colour.
            switch (toastType)
            {
                case ToastType.LikeableStatusChanged:
                    FillLikeableStatusChanged(container, (LikeableStatusChangedToastSettings)setting);
                    break;
                case ToastType.ChannelStatusChanged:
                    FillChannelStatusChanged(container, (ChannelStatusChangedToastSettings)setting);
                    break;
                case ToastType.Warning:
                    FillWarningStatusChanged(container, (WarningToastSettings)setting);
                    break;
                case ToastType.Alert:
                    FillAlertStatusChanged(container, (AlertToastSettings)setting);
                    break;
                // The cast picks the single-text overload of FillWarningStatusChanged at compile
                // time; the Warning case above gets the two-line overload.
                case ToastType.WarningSingleText:
                    FillWarningStatusChanged(container, (WarningToastSingleTextSettings)setting);
                    break;
            }

            return container;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Labels are single-line with the tail cut on overflow and auto width. The gravity
        /// argument sets vertical layout gravity, not text alignment, which stays LEFT.
        /// </summary>
        private static TextElement CreateToastLabel(string text, Font font, LayoutGravity gravity)
        {
            return new TextElement
            {
                TextAlignment = TextAlignment.LEFT,
                TextColor = Galaxie.Core.Constant.UI.Colors.White,
                WidthMode = SizeMode.AUTO,
                Height = LABEL_HEIGHT,
                LineBreak = LineBreak.TAIL,
                Font = font,
                BackgroundColor = Color.TRANSPARENT,
                Lines = 1,
                Text = text,
                VerticalLayoutGravity = gravity
            };

        }

        /// <summary>
        /// The alert colour comes from the settings instead of the default toast colour. The one
        /// centred label may take two lines with auto height instead of the fixed 23.
        /// </summary>
        private static void FillAlertStatusChanged(IUIElementContainer container, AlertToastSettings settings)
        {
            container.BackgroundColor = settings.ToastColor;

            var label = CreateToastLabel(settings.Text, FONT_LARGE_BOLD, LayoutGravity.CENTER);
            label.Lines = 2;
            label.HeightMode = SizeMode.AUTO;
            container.AddChild(label);
        }

        private static void FillChannelStatusChanged(IUIElementContainer container, ChannelStatusChangedToastSettings galaxieSettings)
        {

            TextElement channelNameLabel = CreateToastLabel(galaxieSettings.ChannelName, FONT_BOLD, LayoutGravity.LEFT);
            TextElement eventLabel = CreateToastLabel(galaxieSettings.EventText, FONT_NORMAL, LayoutGravity.RIGHT);

            container.AddChild(channelNameLabel);
            container.AddChild(eventLabel);
        }

        /// <summary>
        /// This is the channel layout reversed: the event text takes LEFT in normal weight and the
        /// name takes RIGHT in bold.
        /// </summary>
        private static void FillLikeableStatusChanged(IUIElementContainer container, LikeableStatusChangedToastSettings galaxieSettings)
        {

            TextElement eventLabel = CreateToastLabel(galaxieSettings.EventText, FONT_NORMAL, LayoutGravity.LEFT);

            TextElement reminderNameLabel = CreateToastLabel(galaxieSettings.LikeableName, FONT_BOLD, LayoutGravity.RIGHT);

            container.AddChild(eventLabel);
            container.AddChild(reminderNameLabel);
        }

        /// <summary>
        /// A single-text warning has an orange background and one centred normal-weight label that
        /// may wrap to two lines with auto height.
        /// </summary>
        private static void FillWarningStatusChanged(IUIElementContainer container, WarningToastSingleTextSettings settings)
        {

            container.BackgroundColor = Galaxie.Core.Constant.UI.Colors.OrangeWarning;

            var label = CreateToastLabel(settings.Text, FONT_NORMAL, LayoutGravity.CENTER);
            label.Lines = 2;
            label.HeightMode = SizeMode.AUTO;
            container.AddChild(label);
        }
        private static void FillWarningStatusChanged(IUIElementContainer container, WarningToastSettings galaxieSettings)
        {

            container.BackgroundColor = Galaxie.Core.Constant.UI.Colors.OrangeWarning;

            TextElement line1Label = CreateToastLabel(galaxieSettings.Line1, FONT_NORMAL, LayoutGravity.LEFT);

            TextElement line2Label = CreateToastLabel(galaxieSettings.Line2, FONT_BOLD, LayoutGravity.RIGHT);

            container.AddChild(line1Label);
            container.AddChild(line2Label);
        }
    }
}
