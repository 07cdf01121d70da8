/*
 * Builds a footer row showing the localized "view all" text with an arrow image to its right.
 * CreateCellComponents creates the label and the arrow, adds them to the cell's view, and then
 * calls ApplyConstraints. Only the label is exposed, through ViewMoreLabel.
 */
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core;

namespace Galaxie.Core.Page.View.Cells
{
    public class ViewMoreCellView : CrossCellViewHolder,
        IViewMoreCellView
    {
        const int MEDIUM_PADDING = 10;
        const int PADDING_SIDE = 16;

        /// <summary>
        /// The arrow is kept in a private field because the constraints must refer to it after it
        /// is created.
        /// </summary>
        ImageElement arrow;

        public ITextElement ViewMoreLabel { get; private set; }

        protected override void CreateCellComponents()
        {
            // The label's text is set once from the string resources when it is created, and its
            // font size is a fixed 14.
            ViewMoreLabel = new TextElement()
            {
                HeightMode = SizeMode.Absolute,
                WidthMode = SizeMode.Absolute,
                Font = Fonts.LIGHT.WithSize(14),
                TextColor = Colors.GrayLight7D,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Center,
                VerticalLayoutGravity = LayoutGravity.Center,
                LineBreak = Stingray.UI.Widget.Style.Interface.LineBreak.MiddleTruncation,
                Text = Resources.Strings.ViewAll
            };

            CellView.AddChild(ViewMoreLabel);

            arrow = new ImageElement()
            {
                WidthMode = SizeMode.Absolute,
                HeightMode = SizeMode.Absolute,
                VerticalLayoutGravity = LayoutGravity.Center,
                Image = Image.FromResource(Images.IconArrow)
            };

            CellView.AddChild(arrow);

            ApplyConstraints();
        }

        void ApplyConstraints()
        {
            var constraints = new SCConstraintSet();
            constraints.Clone(CellView);

            // Only right sides are connected: the arrow sits 16 from the right edge and the label
            // ends 10 to the left of the arrow, so both are grouped at the right of the row.
            constraints.Connect(arrow, ConstraintSide.Right, null, ConstraintSide.Right, PADDING_SIDE);
            constraints.Connect(ViewMoreLabel, ConstraintSide.Right, arrow, ConstraintSide.Left, MEDIUM_PADDING);

            constraints.ApplyTo(CellView);
        }
    }
}
