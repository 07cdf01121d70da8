/*
 * Lays out a title, a toggle and a text field with constraints and fills them from one string.
 * CreateView must run before SetModel, because the three properties stay null until CreateView
 * creates them. The title sits at the top. The text field sits below it, between the toggle and
 * the right edge, and the toggle is centered vertically on the field.
 */
using System;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Component
{
    public class PropertyOverrideView : ConstraintContainer
    {
        /// <summary>
        /// One gap size used for the left inset of Title and Toggle, the space between Toggle and
        /// EditText, and the right inset of EditText.
        /// </summary>
        private const int PADDING = 20;
        public IEditTextElement EditText { get; set; }
        public ITextElement Title { get; set; }
        public IToggleElement Toggle { get; set; }

        /// <summary>
        /// The constructor does not call this method; the owner must call it once before anything
        /// reads Title, Toggle or EditText.
        /// </summary>
        public void CreateView()
        {
            Title = new TextElement
            {
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
                TextColor = Color.BLACK,
                TextAlignment = TextAlignment.Left,
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN,
                WidthMode = SizeMode.FitContent
            };
            AddChild(Title);

            Toggle = new ToggleElement
            {
                WidthMode = SizeMode.FitContent,
                HeightMode = SizeMode.FitContent,
                VerticalLayoutGravity = LayoutGravity.Center,
                TrackColor = Colors.StingrayBlue,
                ThumbColor = Colors.White,
                TrackOffColor = Color.LIGHT_GRAY,
                TrackOffBorderColor = Color.LIGHT_GRAY
            };
            AddChild(Toggle);

            EditText = new EditTextElement
            {
                Height = Dimensions.EDIT_TEXT_HEIGHT,
                KeyboardType = KeyboardType.Regular,
                KeyboardReturnType = KeyboardReturnType.Default,
                BackgroundColor = Color.WHITE,
                TextColor = Colors.GrayDark4D,
                HintColor = Color.FromRGB(210, 210, 210),
                Font = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                MaxCharacter = 400,
                TextAlignment = TextAlignment.Left,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
                PaddingTop = PaddingDimensions.TOP_PADDING,
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
                MarginLeft = MarginDimensions.MEDIUM_MARGIN,
                MarginRight = MarginDimensions.MEDIUM_MARGIN
            };
            AddChild(EditText);

            // Clone reads the container after all three children are added. None of the Connect
            // calls below take effect until ApplyTo runs at the end.
            SCConstraintSet constraintSset = new SCConstraintSet();
            constraintSset.Clone(this);

            // Title
            constraintSset.Connect(Title, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            constraintSset.Connect(Title, ConstraintSide.Left, null, ConstraintSide.Left, PADDING);
            constraintSset.ConstrainWidth(Title, -1);

            // Toggle
            constraintSset.Connect(Toggle, ConstraintSide.Left, null, ConstraintSide.Left, PADDING);

            // EditText
            constraintSset.Connect(EditText, ConstraintSide.Top, Title, ConstraintSide.Bottom, 0);
            // EditText stretches between Toggle and the right edge. For example, in a 400-wide
            // container with a 50-wide toggle, it runs from 90 (20 + 50 + 20) to 380 before its
            // own margins.
            constraintSset.Connect(EditText, ConstraintSide.Left, Toggle, ConstraintSide.Right, PADDING);
            constraintSset.Connect(EditText, ConstraintSide.Right, null, ConstraintSide.Right, PADDING);
            constraintSset.ConstrainWidth(EditText, -1);
            // This ties the toggle to the text field's row, so the toggle follows EditText below
            // the title.
            constraintSset.CenterVertically(Toggle, EditText);

            constraintSset.ApplyTo(this);
        }

        /// <summary>
        /// Writes the same string into the title and the editable field, enables the toggle and
        /// attaches the callback to its OnChange event.
        /// </summary>
        public void SetModel(string whateverModel, Action<bool> onToggleChange)
        {
            Title.Text = whateverModel;
            Toggle.Enabled = true;
            Toggle.OnChange += onToggleChange;
            EditText.Text = whateverModel;
        }
    }
}
