/*
 * Builds a settings row that leads elsewhere: an icon, a one-line title and a fixed arrow image,
 * laid out from left to right in the cell's view. CreateCellComponents creates and adds the
 * elements, then ApplyConstraints links them horizontally, so the constraints are set only once
 * every element exists. The Icon image is not set here, and the cell view itself is exposed as
 * Container.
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
    public class SettingsNavigationCellView : CrossCellViewHolder,
        ISettingsNavigationCellView
    {
        const int PADDING_SIDE = 16;
        const int SMALL_PADDING = 5;

        public IImageElement AccessoryButton { get; private set; }

        public IUIElementContainer Container { get; private set; }

        public IImageElement Icon { get; private set; }

        public ITextElement ItemTitle { get; private set; }

        protected override void CreateCellComponents()
        {
            // Container is the same object as CellView, so children added through either one end
            // up in the same view.
            Container = CellView;

            Icon = new ImageElement()
            {
                WidthMode = SizeMode.Absolute,
                HeightMode = SizeMode.Absolute,
                VerticalLayoutGravity = LayoutGravity.Center
            };

            CellView.AddChild(Icon);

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

            // Unlike the icon, the arrow's image is set when the cell is created, so every row
            // shows the same arrow.
            AccessoryButton = new ImageElement()
            {
                WidthMode = SizeMode.Absolute,
                HeightMode = SizeMode.Absolute,
                VerticalLayoutGravity = LayoutGravity.Center,
                Image = Image.FromResource(Images.IconArrow)
            };

            CellView.AddChild(AccessoryButton);

            ApplyConstraints();
        }

        void ApplyConstraints()
        {
            var constraints = new SCConstraintSet();
            // Connections are gathered in the set and applied to the cell together by the ApplyTo
            // call at the end.
            constraints.Clone(CellView);

            constraints.ConstrainWidth(ItemTitle, -1);

            // Horizontal order is edge, 16, icon, 16, title, 5, arrow, 16, edge; the title takes
            // whatever width is left between the icon and the arrow.
            constraints.Connect(Icon, ConstraintSide.Left, null, ConstraintSide.Left, PADDING_SIDE);
            constraints.Connect(ItemTitle, ConstraintSide.Left, Icon, ConstraintSide.Right, PADDING_SIDE);
            constraints.Connect(ItemTitle, ConstraintSide.Right, AccessoryButton, ConstraintSide.Left, SMALL_PADDING);
            constraints.Connect(AccessoryButton, ConstraintSide.Right, null, ConstraintSide.Right, PADDING_SIDE);

            constraints.ApplyTo(CellView);
        }
    }
}
