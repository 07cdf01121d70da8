/*
 * Builds a titled row of equal-width buttons where one is highlighted as selected, with a
 * description line under it showing the selected segment's text. SetupSegmentedControl builds the
 * whole tree once from a list of SegmentedControlItem. Each button's click closure calls
 * UpdateSegmentedButtons, which recolours every button, applies each segment's Enabled flag and
 * stores the new selection. Setup and the click handlers share the item list, the button list and
 * the selected index, and buttons are matched to items by position.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Graphic;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Component
{
    /// <summary>
    /// Displays a collection of buttns segmented horizontally like a UISegmentedControl
    /// </summary>
    public sealed class SegmentedControlElement  
        : UIElementAbsoluteContainer
        , ISegmentedControlElement        
    {
        private const int SEGMENTED_CONTROLS_CORNER_RADIUS = 4;
        private const int SEGMENTED_CONTROLS_HEIGHT = 32;
        private const int SELECTOR_CORNER_RADIUS = 12;
        private const int SELECTOR_PADDING = 8;
        
	    /// <summary>
	    /// These colours are public and static, so a change affects every instance. MakeButton
	    /// reads the inactive colour when it creates buttons, and UpdateSegmentedButtons reads all
	    /// four colours on each selection change.
	    /// </summary>
	    public static Color ActiveSegmentColor = Color.FromHex("2BAE66");
        public static Color ActiveSegmentTextColor = Color.WHITE;


        public static Color InactiveSegmentColor = Color.WHITE;
        public static Color InactiveSegmentTextColor = Color.BLACK;

        /// <summary>
        /// Holds one button for each entry in data, at the same index; UpdateSegmentedButtons
        /// depends on that pairing.
        /// </summary>
        List<IButtonElement> buttonGroup;
        int currentSelected;

	    List<SegmentedControlItem> data;

	    public ITextElement Description { get; private set; }
	    public ITextElement Title { get; private set; }

	    /// <summary>
	    /// Call this once after construction. currentActiveIndex must be a valid index into
	    /// segments, because the final UpdateSegmentedButtons call reads data[currentActiveIndex]
	    /// and throws otherwise, including for an empty list.
	    /// </summary>
	    public void SetupSegmentedControl(string title, List<SegmentedControlItem> segments, int currentActiveIndex)
	    {
	        data = segments;
	        currentSelected = currentActiveIndex;

	        UIElementStackContainer mainContainer = new UIElementStackContainer
	        {
	            HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.Fill,
                Orientation = Orientation.Vertical
            };

            AddChild(mainContainer);

            Title = MakeTitle(title);
            mainContainer.AddChild(Title);

            buttonGroup = new List<IButtonElement>();
	        for (int i = 0; i < data.Count; ++i)
	        {
	            SegmentedControlItem segment = data[i];
	            IButtonElement button = MakeButton(segment.Title);

                // Copies the loop counter so each click closure keeps its own position; capturing
                // i directly would leave every closure seeing data.Count once the loop ends.
                var index = i;
	            button.SetClickAction(() =>
	            {
                    // Clicking the segment that is already selected does nothing. OnSelectedAction
                    // fires only on a real change, and only after the buttons have been restyled.
                    if (index != currentSelected)
                    {
                        UpdateSegmentedButtons(index);
                        segment.OnSelectedAction?.Invoke();
                    }
	            }, true);

                buttonGroup.Add(button);
            }

	        var toggleSelectorContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Wrap,
                BackgroundColor = Color.LIGHT_GRAY,
                CornerRadius = SELECTOR_CORNER_RADIUS,
                PaddingLeft = SELECTOR_PADDING,
                PaddingTop = SELECTOR_PADDING,
                PaddingRight = SELECTOR_PADDING,
                PaddingBottom = SELECTOR_PADDING,
                Orientation = Orientation.Vertical
            };
	        mainContainer.AddChild(toggleSelectorContainer);

            var buttonSwichContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.Fill,
                Height = SEGMENTED_CONTROLS_HEIGHT,
                CornerRadius = SEGMENTED_CONTROLS_CORNER_RADIUS,
                Orientation = Orientation.Horizontal,
                BackgroundColor = Color.LIGHT_GRAY
            };
            foreach (IButtonElement button in buttonGroup)
	        {
	            // Each wrapper takes an equal share of the row; for example, three segments get
	            // 1/3 of the width each.
	            UIElementAbsoluteContainer buttonContainer = new UIElementAbsoluteContainer
	            {
	                WidthPercent = 1f / buttonGroup.Count, 
                    HeightMode = SizeMode.Fill
	            };
	            buttonContainer.AddChild(button);
                buttonSwichContainer.AddChild(buttonContainer);
	        }
            toggleSelectorContainer.AddChild(buttonSwichContainer);

            // Description must exist before the UpdateSegmentedButtons call below, because that
            // call writes the selected item's text into it.
            Description = MakeDescriptionText();
            toggleSelectorContainer.AddChild(Description);

            UpdateSegmentedButtons(currentActiveIndex);
        }

        protected override void Dispose(bool disposing)
	    {
	        if (disposing)
	        {
                Description = null;
                Title = null;
	        }

	        base.Dispose(disposing);
	    }

	    private static IButtonElement MakeButton(string text)
	    {
	        return new ButtonElement
	        {
	            WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Fill,
                Text = text,
                Font = Font.MakeSystemFont(FontType.Book, 14),
                AdjustFontSizeToWidth = true,
                BorderWidth = 0,
                CornerRadius = 0f,
                BackgroundColor = InactiveSegmentColor
	        };
	    }


	    private static ITextElement MakeDescriptionText()
	    {
	        return new TextElement
	        {
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Wrap,
                TextColor = Color.DARK_GRAY,
                TextAlignment = TextAlignment.Middle,
                Font = Font.MakeSystemFont(FontType.Book, 16),
                PaddingTop = 8,
                PaddingBottom = 8
            };
	    }

	    private static ITextElement MakeTitle(string text)
	    {
	        return new TextElement
	        {
	            Text = text,
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Wrap,
                BackgroundColor = Color.TRANSPARENT,
                Font = Font.MakeSystemFont(FontType.Bold, 18),
                TextAlignment = TextAlignment.Middle,
                PaddingTop = 8,
                PaddingLeft = 8,
                PaddingBottom = DeviceUtils.IsTablet ? 4 : 8
	        };
	    }

	    /// <summary>
	    /// Only the selected button gets the active background, and its text turns white only if
	    /// its segment is enabled. For example, with selectedIndex 1 and segment 1 disabled, button
	    /// 1 gets ActiveSegmentColor with black text, and buttons 0 and 2 get the inactive pair.
	    /// </summary>
	    private void UpdateSegmentedButtons(int selectedIndex)
	    {
	        for (int i = 0; i < buttonGroup.Count; ++i)
	        {
	            SegmentedControlItem segment = data[i];
	            buttonGroup[i].BackgroundColor = i == selectedIndex ? ActiveSegmentColor : InactiveSegmentColor;
	            buttonGroup[i].TextColor = i == selectedIndex && segment.Enabled ? ActiveSegmentTextColor : InactiveSegmentTextColor;
                buttonGroup[i].EnableClick = segment.Enabled;
            }

	        SegmentedControlItem selectedItem = data[selectedIndex];
	        Description.Text = selectedItem.Description;

            // Stored last, so the click guard compares against the index that is now on screen.
            currentSelected = selectedIndex;
        }
    }
}
