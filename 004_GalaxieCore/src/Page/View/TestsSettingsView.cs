/*
 * Builds a scrollable test-settings screen with an "Ads" section (two timeout toggles and four
 * VAST file buttons) and a "Login/Session" section (two action buttons), and reports user actions
 * through two events. CreateUIElements builds the layout in a fixed order: scroll area, then
 * vertical stack, then the sections, each of which appends to the stack. Toggle changes pass
 * through NoticeValueChangedBoolean, which drops them while isInitializing is true, so a caller
 * can push stored values with SetDisplayState and then call EndInitializationValueChangesIgnore.
 * SetVastFileTypeDisplayState moves the highlight between the buttons kept in vastButtons, and
 * Dispose resets both events to empty handlers.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// This is the default view for the test settings pages. If you wish
    /// to replace some elements you can create a class that extends this
    /// and override the method <see cref="BaseView.CreateUIElements"/>
    /// and add your own implementation.
    /// </summary>
    public class TestsSettingsView : BaseView, ITestsSettingsView
    {
        /// <summary>
        /// Both events start with empty handlers, so the Notice methods invoke them without a null
        /// check and a raise with no subscriber does nothing.
        /// </summary>
        public event Action<TestSettingOptions, bool> OnTestSettingOptionChanged = (a,b) => {};
        public event Action<VastFileTypesList> OnVastFileTypeChanged = a => {};

        /// <summary>
        /// Filled by CreateAdsSection with one button per VAST file type; indexing it for a type
        /// that was never added, or before CreateUIElements runs, throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<VastFileTypesList, IButtonElement> vastButtons = new Dictionary<VastFileTypesList, IButtonElement>();

        /// <summary>
        /// Starts at the enum's default value, which must be a key in vastButtons for the first
        /// SetVastFileTypeDisplayState call to find a button to un-highlight.
        /// </summary>
        private VastFileTypesList currentSelectedVastButtonType;
        private IToggleDescriptionComponent dfpTimeoutToggle;
        /// <summary>
        /// True from construction until EndInitializationValueChangesIgnore; while true, toggle
        /// OnChange callbacks raise no event. Nothing sets it back to true.
        /// </summary>
        private bool isInitializing = true;
        private TextElementStyle sectionTitleTextStyle;
        private IUIElementContainer stackContainer;
        private IToggleDescriptionComponent vastTimeoutToggle;

        public void EndInitializationValueChangesIgnore()
        {
            isInitializing = false;
        }

        /// <summary>
        /// Only the two timeout options have a toggle to show; the login options are one-shot
        /// buttons with no state, so passing them, or any other option, reaches the default case
        /// and throws NotImplementedException.
        /// </summary>
        public void SetDisplayState(TestSettingOptions option, bool value)
        {
            switch (option)
            {
                case TestSettingOptions.DFPTimeout:
                    dfpTimeoutToggle.Toggle.Checked = value;
                    break;
                case TestSettingOptions.VastTimeout:
                    vastTimeoutToggle.Toggle.Checked = value;
                    break;
                default:
                    throw new NotImplementedException("Couldn't set the display value for the option option" +
                        ", either because someone forgot to add to the switch statement or because it's " +
                        "a component that does not need to display a state");
            }
        }

        /// <summary>
        /// Resets the previously selected button to the white style, records the new type, then
        /// paints that button with the Important style. For example, going from Default to Empty
        /// turns the Default button white and the Empty button blue. Passing the current type
        /// repaints the same button white and then Important, leaving it highlighted.
        /// </summary>
        public void SetVastFileTypeDisplayState(VastFileTypesList value)
        {
            this.changeButtonColor(vastButtons[currentSelectedVastButtonType], ButtonStyle.WhiteBackground);
            this.currentSelectedVastButtonType = value;
            this.changeButtonColor(vastButtons[currentSelectedVastButtonType], ButtonStyle.Important);
        }

        /// <summary>
        /// The title style is built first because both sections pass it to their header
        /// TextElements, and stackContainer must exist before CreateAdsSection and
        /// CreateLoginSection add to it.
        /// </summary>
        protected override void CreateUIElements()
        {
            sectionTitleTextStyle = new TextElementStyle
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                PaddingTop = PaddingDimensions.TOP_PADDING,
                MarginTop = MarginDimensions.SMALL_MARGIN,
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
                TextColor = Color.BLACK,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.CenterHorizontal,
                BackgroundColor = Color.LIGHT_GRAY
            };

            ((UIElement)View).BackgroundColor = Colors.White;

            var scroll = new VerticalScrollElement
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };

            ((UIElementContainer)View).AddChild(scroll);

            // Height wraps its content inside a scroll element that matches its parent, so the
            // page scrolls when the sections are taller than the screen.
            stackContainer = new UIElementStackContainer
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                Orientation = Stingray.UI.Property.Interface.Orientation.Vertical,
                PaddingTop = 0,
                PaddingBottom = 0,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Top
            };

            ((UIElementContainer)scroll).AddChild(stackContainer);

            // Call order sets the vertical order: the Ads section sits above the Login/Session
            // section.
            CreateAdsSection();
            CreateLoginSection();
        }

        /// <summary>
        /// Swapping in empty handlers drops every subscriber, so controls that fire after disposal
        /// reach no outside code and the events stay non-null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            OnTestSettingOptionChanged = (a,b) => {};
            OnVastFileTypeChanged = a => {};
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies border width and colour from the given style, then sets text and background
        /// colours for the Default and Disabled states. Only the WhiteBackground and Important
        /// styles get these colour changes; any other style changes the border alone.
        /// </summary>
        private void changeButtonColor(IButtonElement button, ButtonElementStyle style)
        {
            button.BorderWidth = style.BorderWidth;
            button.BorderColor = style.BorderColor;

            if (style == ButtonStyle.WhiteBackground)
            {
                button.SetTextColorForState(Colors.GrayDark4D, ControlElementState.Default);
                button.SetTextColorForState(Colors.GrayDark4D, ControlElementState.Disabled);
                button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Default);
                button.SetBackgroundColorForState(Colors.WhitePressed, ControlElementState.Disabled);
            }
            else if (style == ButtonStyle.Important)
            {
                button.SetTextColorForState(Colors.White, ControlElementState.Default);
                button.SetTextColorForState(Colors.White, ControlElementState.Disabled);
                button.SetBackgroundColorForState(Colors.StingrayBlue, ControlElementState.Default);
                button.SetBackgroundColorForState(Colors.StingrayBluePressed, ControlElementState.Disabled);
            }
      
        }

        private void CreateAdsSection()
        {
            var adsText = new TextElement(sectionTitleTextStyle)
            {
                Text = "Ads"
            };

            stackContainer.AddChild(adsText);

            dfpTimeoutToggle = new ToggleDescriptionComponent
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent
            };
            dfpTimeoutToggle.Title.Text = "DFP Timeout";
            dfpTimeoutToggle.Description.Text = "If enabled, all request to DFP will timeout";
            dfpTimeoutToggle.Toggle.TrackColor = Colors.StingrayBlue;
            dfpTimeoutToggle.Toggle.ThumbColor = Color.WHITE;
            dfpTimeoutToggle.Toggle.TrackOffColor = Color.LIGHT_GRAY;
            dfpTimeoutToggle.Toggle.TrackOffBorderColor = Color.LIGHT_GRAY;
            dfpTimeoutToggle.Toggle.MarginRight = MarginDimensions.MEDIUM_MARGIN;
            dfpTimeoutToggle.MarginBottom = MarginDimensions.SMALL_MARGIN;
            dfpTimeoutToggle.MarginLeft = MarginDimensions.MEDIUM_MARGIN;
            dfpTimeoutToggle.MarginTop = MarginDimensions.MEDIUM_MARGIN;
            stackContainer.AddChild(dfpTimeoutToggle);
            // Routed through NoticeValueChangedBoolean so that toggle changes made during
            // initialization are not reported.
            dfpTimeoutToggle.Toggle.OnChange = (value) =>
                NoticeValueChangedBoolean(TestSettingOptions.DFPTimeout, value);

            vastTimeoutToggle = new ToggleDescriptionComponent
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent
            };
            vastTimeoutToggle.Title.Text = "Vast Timeout";
            vastTimeoutToggle.Description.Text = "If enabled, all request to Vast will timeout";
            vastTimeoutToggle.Toggle.TrackColor = Colors.StingrayBlue;
            vastTimeoutToggle.Toggle.ThumbColor = Color.WHITE;
            vastTimeoutToggle.Toggle.TrackOffColor = Color.LIGHT_GRAY;
            vastTimeoutToggle.Toggle.TrackOffBorderColor = Color.LIGHT_GRAY;
            vastTimeoutToggle.Toggle.MarginRight = MarginDimensions.MEDIUM_MARGIN;
            vastTimeoutToggle.MarginBottom = MarginDimensions.SMALL_MARGIN;
            vastTimeoutToggle.MarginLeft = MarginDimensions.MEDIUM_MARGIN;
            vastTimeoutToggle.MarginTop = MarginDimensions.MEDIUM_MARGIN;
            stackContainer.AddChild(vastTimeoutToggle);
            // Same filtering as the DFP toggle, tagged with the VastTimeout option.
            vastTimeoutToggle.Toggle.OnChange = (value) =>
                NoticeValueChangedBoolean(TestSettingOptions.VastTimeout, value);

            // Each of the four VAST buttons starts with the white style. A click only raises
            // OnVastFileTypeChanged; the highlight changes only when SetVastFileTypeDisplayState
            // is called.
            var btn = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                MarginTop = MarginDimensions.MEDIUM_MARGIN,
                Text = "Normal Vast file (default)",
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN
            };
            stackContainer.AddChild(btn);
            btn.SetClickAction(() => NoticeVastButtonPressed(VastFileTypesList.Default));
            // Dictionary.Add throws ArgumentException on a repeated key, so this section can be
            // built only once per view instance.
            this.vastButtons.Add(VastFileTypesList.Default, btn);

            btn = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                MarginTop = MarginDimensions.MEDIUM_MARGIN,
                Text = "Empty vast file",
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN
            };
            stackContainer.AddChild(btn);
            btn.SetClickAction(() => NoticeVastButtonPressed(VastFileTypesList.Empty));
            this.vastButtons.Add(VastFileTypesList.Empty, btn);

            btn = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                MarginTop = MarginDimensions.MEDIUM_MARGIN,
                Text = "Invalid vast file (tag)",
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN
            };
            stackContainer.AddChild(btn);
            btn.SetClickAction(() => NoticeVastButtonPressed(VastFileTypesList.InvalidTagFile));
            this.vastButtons.Add(VastFileTypesList.InvalidTagFile, btn);

            // The last VAST button alone has a bottom margin, which separates the Ads section from
            // the Login/Session header below it.
            btn = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                MarginTop = MarginDimensions.MEDIUM_MARGIN,
                MarginBottom = MarginDimensions.BUTTON_MARGIN,
                Text = "Invalid vast file (content)",
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN
            };
            stackContainer.AddChild(btn);
            btn.SetClickAction(() => NoticeVastButtonPressed(VastFileTypesList.InvalidContentFile));
            this.vastButtons.Add(VastFileTypesList.InvalidContentFile, btn);
        }

        private void CreateLoginSection()
        {
            var loginText = new TextElement(sectionTitleTextStyle)
            {
                Text = "Login/Session"
            };

            stackContainer.AddChild(loginText);

            // The login buttons are full width and use the Important style. They are not stored in
            // vastButtons and have no display state.
            var btn = new ButtonElement(ButtonStyle.Important)
            {
                MarginTop = MarginDimensions.MEDIUM_MARGIN,
                Text = "Invalidate login refresh token",
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };
            stackContainer.AddChild(btn);
            btn.SetClickAction(() => NoticeButtonPressed(TestSettingOptions.LoginSessionInvalidate));

            btn = new ButtonElement(ButtonStyle.Important)
            {
                MarginTop = MarginDimensions.MEDIUM_MARGIN,
                Text = "Expire login session",
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN,
                MarginBottom = MarginDimensions.BUTTON_MARGIN,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };
            stackContainer.AddChild(btn);

            btn.SetClickAction(() => NoticeButtonPressed(TestSettingOptions.LoginSessionExpire));
        }

        /// <summary>
        /// Always reports true, because a press has no on or off value. Unlike the toggles, presses
        /// are not filtered by isInitializing.
        /// </summary>
        private void NoticeButtonPressed(TestSettingOptions option)
        {
            OnTestSettingOptionChanged(option, true);
        }

        /// <summary>
        /// During initialization the change is dropped, not queued, so nothing is reported later
        /// for it.
        /// </summary>
        private void NoticeValueChangedBoolean(TestSettingOptions option, bool value)
        {
            if (!isInitializing)
            {
                OnTestSettingOptionChanged(option, value);
            }
        }

        /// <summary>
        /// Raised on every click, including a click on the already selected type; the view does not
        /// update its own highlight here.
        /// </summary>
        private void NoticeVastButtonPressed(VastFileTypesList value)
        {
            OnVastFileTypeChanged(value);
        }
    }
}
