/*
 * Shows a settings page with a Wi-Fi-only toggle and two three-button segmented selectors, one for
 * Wi-Fi audio quality and one for cellular audio quality. Each selector has a text line under it
 * that explains the chosen quality. The view does not change its own settings when tapped: taps
 * raise the OnChange…Intent events, and the matching Update… method is then expected to push the
 * new value back. Those methods redraw the buttons and descriptions. Initial state comes from the
 * three public properties, which must be set before CreateUIElements runs. UseWifiOnly greys out
 * and disables the cellular selector.
 */
using Communication.Galaxie;

using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;

using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;

namespace Galaxie.Core.Page.View
{
    public class AudioQualitySelectionView : BaseView, IAudioQualitySelectionView
    {
        private const int AUDIO_QUALITY_SELECTOR_CORNER_RADIUS = 12;
        private const int AUDIO_QUALITY_SELECTOR_PADDING = 8;

        /// <summary>
        /// These encoding texts are put into the description sentence as they are, and each one is
        /// bolded there.
        /// </summary>
        private const string HIGH_ENCODING = "160 Kbps";

        private const string HIGH_ENCODING_HOURLY = "75";

        private const string MAXIMUM_ENCODING = "320 Kbps";

        private const string MAXIMUM_ENCODING_HOURLY = "150";

        /// <summary>
        /// UpdateSegmentedButtons loops this many times and indexes each button list directly, so
        /// every group must hold exactly three buttons.
        /// </summary>
        private const int NUMBER_OF_BUTTONS_IN_CONTROLS = 3;

        private const string REGULAR_ENCODING = "96 Kbps";

        private const string REGULAR_ENCODING_HOURLY = "45";

        private const int SEGMENTED_CONTROLS_BORDER_WIDTH = 2;

        private const int SEGMENTED_CONTROLS_CORNER_RADIUS = 4;

        private const int SEGMENTED_CONTROLS_HEIGHT = 32;

        /// <summary>
        /// The buttons are kept in Regular, High, Maxiumum order. The selected button is the one
        /// whose list position equals the (int) value of the chosen AudioQuality.
        /// </summary>
        private IList<IButtonElement> buttonGroupCellularData;

        private IList<IButtonElement> buttonGroupWifi;

#pragma warning disable IDE0069

        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does nothing
        /// instead of failing.
        /// </summary>
        public event Action<AudioQuality> OnChangeCellularDataAudioQualityIntent = delegate { };

        public event Action<AudioQuality> OnChangeWifiAudioQualityIntent = delegate { };

        public event Action<bool> OnChangeWifiOnlyIntent = delegate { };
#pragma warning restore IDE0069

        private IUIElement cellularContainer;

        private ITextElement descriptionAudioQualityCellularData;

        private ITextElement descriptionAudioQualityWifi;

        private ITextElement titleAudioQuality;

        private ITextElement titleNetwork;

        private IToggleDescriptionComponent toggleWifiOnly;

        private ITextElement warningText;

        /// <summary>
        /// This is read in CreateUIElements for the initial selection and cast back to AudioQuality
        /// for the description. It is overwritten by UpdateCellularDataAudioQuality.
        /// </summary>
        public int CellularDataAudioQualityIndex
        {
            get;
            set;
        }

        public bool UseWifiOnly
        {
            get;
            set;
        }

        public int WifiAudioQualityIndex
        {
            get;
            set;
        }

        /// <summary>
        /// The cellular buttons stay disabled while UseWifiOnly is true, even though the selection
        /// and its description still change.
        /// </summary>
        public void UpdateCellularDataAudioQuality(AudioQuality audioQuality)
        {
            CellularDataAudioQualityIndex = (int)audioQuality;
            UpdateSegmentedButtons(buttonGroupCellularData, CellularDataAudioQualityIndex, !UseWifiOnly);
            AdjustQualityDescription(descriptionAudioQualityCellularData, audioQuality);
        }

        /// <summary>
        /// This only acts when the value really changes, so a repeated call does nothing. It uses
        /// toggleWifiOnly, which is created in CreateUIElements, so it must be called after that
        /// method. It updates the toggle, the colour of the cellular button strip, and the cellular
        /// buttons' enabled state in one step.
        /// </summary>
        public void UpdateUseWifiOnly(bool isWifiOnly)
        {
            if (UseWifiOnly != isWifiOnly)
            {
                UseWifiOnly = isWifiOnly;
                toggleWifiOnly.Toggle.Checked = isWifiOnly;
                if (cellularContainer != null)
                {
                    cellularContainer.BackgroundColor = isWifiOnly ? Colors.GrayColor30 : Colors.StingrayBlue;
                }

                UpdateSegmentedButtons(buttonGroupCellularData, CellularDataAudioQualityIndex, !isWifiOnly);
            }
        }

        /// <summary>
        /// The Wi-Fi selector is never disabled, so isEnabled is always true here.
        /// </summary>
        public void UpdateWifiAudioQuality(AudioQuality audioQuality)
        {
            WifiAudioQualityIndex = (int)audioQuality;
            UpdateSegmentedButtons(buttonGroupWifi, WifiAudioQualityIndex, true);
            AdjustQualityDescription(descriptionAudioQualityWifi, audioQuality);
        }

        protected override void CreateUIElements()
        {
            var scrollView = new VerticalScrollElement
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
            };
            View.AddChild(scrollView);

            var containerStack = new UIElementStackContainer
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.MatchParent,
                Orientation = Orientation.Vertical,
            };
            // On tablets the content is inset from the sides and top, and MakeTitle also drops the
            // grey title band.
            if (DeviceUtils.IsTablet)
            {
                containerStack.SetPadding(PaddingDimensions.SIDE_PADDING, 20, PaddingDimensions.SIDE_PADDING, 0);
            }

            scrollView.AddChild(containerStack);

            titleNetwork = MakeTitle(Strings.NetworkLabel.ToUpper());
            containerStack.AddChild(titleNetwork);

            toggleWifiOnly = new ToggleDescriptionComponent
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Title =
                {
                    Text = Strings.SettingsWiFiOnly,
                    Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                },
                Description =
                {
                    Text = Strings.SettingsWiFiOnlyDescription,
                    TextColor = Colors.GrayDark4D,
                    Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                },
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
                PaddingTop = PaddingDimensions.TOP_PADDING,
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
            };
            toggleWifiOnly.Toggle.Checked = UseWifiOnly;
            // A toggle change is only forwarded as an intent. UseWifiOnly changes when
            // UpdateUseWifiOnly is called.
            toggleWifiOnly.Toggle.OnChange = (value) => OnChangeWifiOnlyIntent(value);
            containerStack.AddChild(toggleWifiOnly);

            titleAudioQuality = MakeTitle(Strings.AudioQualityLabel.ToUpper());
            containerStack.AddChild(titleAudioQuality);

            var audioQualityContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
                Orientation = Orientation.Vertical,
            };

            // The descriptions are built before the selectors because MakeAudioQualitySelector
            // places each one under its button strip.
            descriptionAudioQualityWifi = MakeAudioQualityDescription(WifiAudioQualityIndex);
            descriptionAudioQualityCellularData = MakeAudioQualityDescription(CellularDataAudioQualityIndex);
            // buttonGroupWifi must be assigned before its AddSegmentedButton calls.
            // AddSegmentedButton compares the list against this field to decide which event a
            // button raises. Any other list gets the cellular event.
            buttonGroupWifi = new List<IButtonElement>();
            AddSegmentedButton(buttonGroupWifi, AudioQuality.Regular, Corners.Left);
            AddSegmentedButton(buttonGroupWifi, AudioQuality.High, Corners.None);
            AddSegmentedButton(buttonGroupWifi, AudioQuality.Maxiumum, Corners.Right);
            UpdateSegmentedButtons(buttonGroupWifi, WifiAudioQualityIndex, true);

            buttonGroupCellularData = new List<IButtonElement>();
            AddSegmentedButton(buttonGroupCellularData, AudioQuality.Regular, Corners.Left);
            AddSegmentedButton(buttonGroupCellularData, AudioQuality.High, Corners.None);
            AddSegmentedButton(buttonGroupCellularData, AudioQuality.Maxiumum, Corners.Right);
            // The cellular buttons start disabled when UseWifiOnly is already true.
            UpdateSegmentedButtons(buttonGroupCellularData, CellularDataAudioQualityIndex, !UseWifiOnly);

            MakeAudioQualitySelector(Strings.WiFiLabel, descriptionAudioQualityWifi, audioQualityContainer, buttonGroupWifi);
            // MakeAudioQualitySelector returns the blue button strip. Its background is what
            // UpdateUseWifiOnly recolours, turning it grey in Wi-Fi-only mode.
            cellularContainer = MakeAudioQualitySelector(Strings.CellularDataLabel, descriptionAudioQualityCellularData, audioQualityContainer, buttonGroupCellularData);
            cellularContainer.BackgroundColor = UseWifiOnly ? Colors.GrayColor30 : Colors.StingrayBlue;

            containerStack.AddChild(audioQualityContainer);

            warningText = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Text = Strings.AudioQualityWarning,
                TextColor = Colors.GrayDark4D,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
                PaddingTop = 20,
            };

            containerStack.AddChild(warningText);
        }

        /// <summary>
        /// This picks a label, an encoding text and an hourly text for the quality and fills them
        /// into the localized explanation template. It then bolds the label and encoding text
        /// inside the result. For High it uses HighQualityLabel, "160 Kbps" and "75". A value
        /// outside the three cases leaves all three as empty strings.
        /// </summary>
        private static void AdjustQualityDescription(ITextElement textElement, AudioQuality audioQuality)
        {
            string audioQualityText = string.Empty;
            string encodingText = string.Empty;
            string hourlyText = string.Empty;
            switch (audioQuality)
            {
                case AudioQuality.Regular:
                    audioQualityText = Strings.RecommendedQualityLabel;
                    encodingText = REGULAR_ENCODING;
                    hourlyText = REGULAR_ENCODING_HOURLY;
                    break;
                case AudioQuality.High:
                    audioQualityText = Strings.HighQualityLabel;
                    encodingText = HIGH_ENCODING;
                    hourlyText = HIGH_ENCODING_HOURLY;
                    break;
                case AudioQuality.Maxiumum:
                    audioQualityText = Strings.MaximumQualityLabel;
                    encodingText = MAXIMUM_ENCODING;
                    hourlyText = MAXIMUM_ENCODING_HOURLY;
                    break;
            }

            // The invariant culture keeps the formatting the same on every device locale.
            string formattedDescription = string.Format(
                CultureInfo.InvariantCulture,
                Strings.AudioQualityExplanation,
                audioQualityText,
                encodingText,
                hourlyText);

            var attributes = new TextAttributes
            {
                TextColor = Colors.GrayDark4D,
                Font = Fonts.BOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
            };

            // Only the label and encoding substrings get the bold attributes, and the hourly text
            // keeps the element's normal light font.
            textElement.AttributedText = textElement.MakeAttributedText(
                formattedDescription,
                new string[] { audioQualityText, encodingText },
                attributes);
        }

        /// <summary>
        /// The index is cast straight to AudioQuality, so the description matches the button
        /// selected by the same index.
        /// </summary>
        private static ITextElement MakeAudioQualityDescription(int audioQualityIndex)
        {
            var description = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                TextColor = Colors.GrayDark4D,
                TextAlignment = TextAlignment.Center,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                PaddingTop = AUDIO_QUALITY_SELECTOR_PADDING,
                PaddingBottom = AUDIO_QUALITY_SELECTOR_PADDING,
            };

            AdjustQualityDescription(description, (AudioQuality)audioQualityIndex);

            return description;
        }

        /// <summary>
        /// This adds a centered title and then a rounded grey box to the shared container. The box
        /// holds a horizontal strip of the given buttons with the description below it. It returns
        /// the strip, not the box, so callers can recolour the strip itself.
        /// </summary>
        private static UIElementStackContainer MakeAudioQualitySelector(string title, IUIElement description, IContainerProperty container, IList<IButtonElement> buttonGroup)
        {
            var titleText = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Font = Fonts.BOLD.WithSize(DeviceUtils.IsTablet ? FontDimensions.MEDIUM_FONT_SIZE : FontDimensions.XLARGE_FONT_SIZE),
                TextColor = Colors.GrayLight7D,
                TextAlignment = TextAlignment.Center,
                PaddingTop = AUDIO_QUALITY_SELECTOR_CORNER_RADIUS,
                PaddingBottom = 4,
                Text = title,
            };
            container.AddChild(titleText);

            var selectorContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                BackgroundColor = Colors.GrayColor30,
                CornerRadius = AUDIO_QUALITY_SELECTOR_CORNER_RADIUS,
                PaddingLeft = AUDIO_QUALITY_SELECTOR_PADDING,
                PaddingTop = AUDIO_QUALITY_SELECTOR_PADDING,
                PaddingRight = AUDIO_QUALITY_SELECTOR_PADDING,
                PaddingBottom = AUDIO_QUALITY_SELECTOR_PADDING,
                Orientation = Orientation.Vertical,
            };
            container.AddChild(selectorContainer);

            // The strip's 1-unit padding and blue background show around and through the buttons.
            // A transparent button therefore shows blue, which marks the selection.
            var buttonsContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                Height = SEGMENTED_CONTROLS_HEIGHT,
                CornerRadius = SEGMENTED_CONTROLS_CORNER_RADIUS,
                BorderWidth = 0,
                BorderColor = Colors.StingrayBlue,
                Orientation = Orientation.Horizontal,
                BackgroundColor = Colors.StingrayBlue,
                Padding = 1,
            };

            foreach (var button in buttonGroup)
            {
                buttonsContainer.AddChild(button);
            }

            selectorContainer.AddChild(buttonsContainer);
            selectorContainer.AddChild(description);
            return buttonsContainer;
        }

        private static ITextElement MakeTitle(string text)
        {
            return new TextElement
            {
                Text = text,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                BackgroundColor = DeviceUtils.IsTablet ? Color.TRANSPARENT : Colors.GrayColor30,
                Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                TextColor = Colors.GrayDark4D,
                TextAlignment = TextAlignment.Center,
                PaddingTop = AUDIO_QUALITY_SELECTOR_PADDING,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingBottom = DeviceUtils.IsTablet ? 4 : 8,
            };
        }

        /// <summary>
        /// This restyles all three buttons for one selection and enabled state. With selectedIndex
        /// 1 and isEnabled false, button 1 gets a transparent background and grey text, and buttons
        /// 0 and 2 get white backgrounds. All three get grey borders and clicks turned off. An
        /// index outside 0–2 leaves every button unselected.
        /// </summary>
        private static void UpdateSegmentedButtons(IList<IButtonElement> buttonGroup, int selectedIndex, bool isEnabled)
        {
            for (int i = 0; i < NUMBER_OF_BUTTONS_IN_CONTROLS; i++)
            {
                bool isButtonSelected = (i == selectedIndex);
                buttonGroup[i].BackgroundColor = isButtonSelected ? Color.TRANSPARENT : Color.WHITE;
                // Selected text turns white only when enabled. When disabled it stays grey so it
                // stands out less.
                buttonGroup[i].TextColor = isButtonSelected && isEnabled ? Color.WHITE : Colors.GrayDark4D;
                // Clicks are switched together with the colours, so disabled buttons look inactive
                // and also raise no events.
                buttonGroup[i].BorderColor = isEnabled ? Colors.StingrayBlue : Colors.GrayColor30;
                ((IClickableProperty)buttonGroup[i]).EnableClick = isEnabled;
            }
        }

        /// <summary>
        /// This creates one segment with the title for the quality and adds it to the list. The
        /// cornersWithRadius argument rounds only the outer ends of the strip: Left for the first
        /// button, Right for the last. Each button's width is a third of the strip.
        /// </summary>
        private void AddSegmentedButton(IList<IButtonElement> buttons, AudioQuality audioQuality, Corners cornersWithRadius)
        {
            string title = string.Empty;
            switch (audioQuality)
            {
                case AudioQuality.Regular:
                    title = Strings.RegularQualityLabel;
                    break;
                case AudioQuality.High:
                    title = Strings.HighQualityLabel;
                    break;
                case AudioQuality.Maxiumum:
                    title = Strings.MaximumQualityLabel;
                    break;
            }

            var button = new ButtonElement
            {
                WidthPercent = 1 / 3f,
                HeightMode = SizeMode.MatchParent,
                Text = title,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                BorderWidth = 1,
                BorderColor = Colors.StingrayBlue,
                CornerRadius = SEGMENTED_CONTROLS_CORNER_RADIUS,
                CornersWithRadius = cornersWithRadius,
            };

            // Equals here compares the list with the buttonGroupWifi field, which must already be
            // set. The click action captures audioQuality, so each button always reports its own
            // quality.
            if (Equals(buttons, buttonGroupWifi))
            {
                button.SetClickAction(
                () =>
                {
                    OnChangeWifiAudioQualityIntent?.Invoke(audioQuality);
                });
            }
            else
            {
                button.SetClickAction(
                    () =>
                    {
                        OnChangeCellularDataAudioQualityIntent?.Invoke(audioQuality);
                    });
            }

            buttons.Add(button);
        }
    }
}
