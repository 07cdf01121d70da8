/*
 * Builds a settings row showing an icon, a one-line title and a toggle, from left to right, inside
 * the cell's view. CreateCellComponents creates and adds the three elements and only then calls
 * ApplyConstraints, which needs all three to exist because it connects them to each other. Icon,
 * ItemTitle and ToggleView are exposed through the interface so other code can fill in the image,
 * text and toggle state.
 */
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Page.List.ViewModel;


namespace Galaxie.Core.Page.View.Cells
{
    public class SettingsCheckboxCellView : CrossCellViewHolder,
        ISettingsCheckboxCellView
    {
        /// <summary>
        /// Gap between each cell edge and the outer element beside it, and between the icon and the
        /// title.
        /// </summary>
        const int PADDING_SIDE = 16;
        /// <summary>
        /// Narrower gap kept between the title's right side and the toggle.
        /// </summary>
        const int SMALL_PADDING = 5;

        public IImageElement Icon { get; private set; }

        public ITextElement ItemTitle { get; private set; }

        public IToggleElement ToggleView { get; private set; }

        protected override void CreateCellComponents()
        {
            Icon = new ImageElement()
            {
                WidthMode = SizeMode.Absolute,
                HeightMode = SizeMode.Absolute,
                VerticalLayoutGravity = LayoutGravity.Center
            };

            CellView.AddChild(Icon);

            // The title can scale its font down to fit its width, but never below half of its set
            // size.
            ItemTitle = new TextElement()
            {
                WidthMode = SizeMode.FitContent,
                HeightMode = SizeMode.MatchParent,
                Font = Fonts.LIGHT.WithSize(FontDimensions.FIX_FONT_SIZE_18),
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Center,
                TextColor = Colors.White,
                AdjustFontSizeToWidth = true,
                MinimumScalingFactor = 0.5f
            };

            CellView.AddChild(ItemTitle);

            ToggleView = new ToggleElement()
            {
                WidthMode = SizeMode.Absolute,
                HeightMode = SizeMode.Absolute,
                VerticalLayoutGravity = LayoutGravity.Center,
                TrackColor = Colors.StingrayBlue,
                ThumbColor = Colors.White,
                TrackOffColor = Colors.GrayDark4D,
                TrackOffBorderColor = Colors.GrayDark4D
            };

            CellView.AddChild(ToggleView);

            ApplyConstraints();
        }

        void ApplyConstraints()
        {
            var constraints = new SCConstraintSet();
            // Constraints are collected in the set and applied to the cell in one step at the end.
            constraints.Clone(CellView);
            constraints.ConstrainWidth(ItemTitle, -1);

            // The title is held between the icon and the toggle, so its width is the space left
            // after 16 + icon + 16 on the left and 5 + toggle + 16 on the right.
            constraints.Connect(Icon, ConstraintSide.Left, null, ConstraintSide.Left, PADDING_SIDE);
            constraints.Connect(ItemTitle, ConstraintSide.Left, Icon, ConstraintSide.Right, PADDING_SIDE);
            constraints.Connect(ItemTitle, ConstraintSide.Right, ToggleView, ConstraintSide.Left, SMALL_PADDING);
            constraints.Connect(ToggleView, ConstraintSide.Right, null, ConstraintSide.Right, PADDING_SIDE);

            constraints.ApplyTo(CellView);
        }

    }
}
