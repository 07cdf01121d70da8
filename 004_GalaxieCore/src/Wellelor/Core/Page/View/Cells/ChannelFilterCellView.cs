
/*
 * Builds a filter cell: a large light-weight label on the left and a down-arrow image on the
 * right, both centered vertically. The label's color is picked from Theme when the components are
 * created. A constraint set then stretches the label from a 30-unit left inset up to the arrow,
 * which sits 15 from the right edge.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.Cells
{
    public class ChannelFilterCellView : CrossCellViewHolder, IChannelFilterCellView
    {
        private const int LEFT_PADDING = 30;
        private const int RIGHT_PADDING = 15;

        public IImageElement ExpandImage { get; private set; }
        public ITextElement FilterText { get; private set; }
        /// <summary>
        /// Only read while CreateCellComponents runs, so it must be set beforehand; DARK gives
        /// white text, any other value dark gray.
        /// </summary>
        public CellTheme Theme { get; set; }

        protected override void CreateCellComponents()
        {
            FilterText = new TextElement
            {
                Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                TextColor = Theme == CellTheme.DARK? Colors.White : Colors.GrayDark4D,
                TextAlignment = TextAlignment.Left,
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
                HorizontalLayoutGravity = LayoutGravity.Left,
            };
            CellView.AddChild(FilterText);

            ExpandImage = new ImageElement
            {
                Image = Stingray.UI.Widget.Image.FromResource(Images.IconArrowDown),
                VerticalLayoutGravity = LayoutGravity.CenterVertical,
                HorizontalLayoutGravity = LayoutGravity.Right,
            };
            CellView.AddChild(ExpandImage);

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(CellView);
            // MATCH_CONSTRAINT makes the label's width follow the connections below, which span
            // from the left inset to the arrow's left side.
            constraintSet.ConstrainWidth(FilterText, UIElement.MATCH_CONSTRAINT);

            constraintSet.Connect(FilterText, ConstraintSide.Left, null, ConstraintSide.Left, LEFT_PADDING);
            constraintSet.Connect(FilterText, ConstraintSide.Right, ExpandImage, ConstraintSide.Left, 0);
            constraintSet.Connect(ExpandImage, ConstraintSide.Right, null, ConstraintSide.Right, RIGHT_PADDING);

            constraintSet.ApplyTo(CellView);
        }
    }
}
