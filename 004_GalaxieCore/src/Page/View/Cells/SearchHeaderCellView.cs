/*
 * Builds a search section header: an icon, a title, a "view all" label and an arrow image, in a
 * row from left to right. CreateCellComponents creates the four elements with fixed sizes and
 * fonts, adds them to CellView, and then ApplyConstraints ties each one to its neighbour. Text and
 * the icon image are set from outside through the public properties.
 */
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Device;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Constant;
using UI = Galaxie.Core.Constant.UI;

namespace Galaxie.Core.Page.View.Cells
{
    public class SearchHeaderCellView : CrossCellViewHolder, ISearchHeaderCellView
    {
        #region UI Elements

        public IImageElement AccessoryButton { get; private set; }
        public IImageElement HeaderIcon { get; private set; }
        public ITextElement HeaderLabel { get; private set; }
        public ITextElement ViewAllLabel { get; private set; }

        #endregion

        #region Private Fields

        /// <summary>
        /// Fixed sizes for this row. CELL_HEIGHT is both the icon's width and height;
        /// MEDIUM_PADDING pads the icon and separates the view-all label from the arrow;
        /// PADDING_SIDE offsets the arrow from the right.
        /// </summary>
        const int CELL_HEIGHT = 45;
        const int PADDING_SIDE = 16;
        const int MEDIUM_PADDING = 10;

        #endregion

        #region UI Initialization

        protected override void CreateCellComponents()
        {
        	this.HeaderIcon = new ImageElement () 
			{
				Width = CELL_HEIGHT,
				Height = CELL_HEIGHT,
				PaddingLeft = MEDIUM_PADDING,
				PaddingRight = MEDIUM_PADDING,
				ContentMode = ContentMode.AspectFit,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL
			};
			this.CellView.AddChild (this.HeaderIcon);

			this.HeaderLabel = new TextElement ()
			{
				HeightMode = SizeMode.WRAP_CONTENT,
				Font = UI.Fonts.SEMIBOLD.WithSize (18),
				TextColor = UI.Colors.GrayLight7D,
				TextAlignment = TextAlignment.LEFT,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
				LineBreak = LineBreak.MIDDLE_TRUNCATE,
				Lines = 1,
			};
			this.CellView.AddChild (this.HeaderLabel);

			// Its width follows its own text, while HeaderLabel's width is constrained between
			// HeaderIcon and this label.
			this.ViewAllLabel = new TextElement () 
			{
				HeightMode = SizeMode.WRAP_CONTENT,
				WidthMode = SizeMode.WRAP_CONTENT,
				Font = UI.Fonts.LIGHT.WithSize(14),
				TextColor = UI.Colors.GrayLight7D,
				TextAlignment = TextAlignment.LEFT,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
				LineBreak = LineBreak.MIDDLE_TRUNCATE,
			};

			this.CellView.AddChild (this.ViewAllLabel);

			AccessoryButton = new ImageElement () 
			{
				WidthMode = SizeMode.WRAP_CONTENT,
				HeightMode = SizeMode.WRAP_CONTENT,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
				Image = Image.FromResource(Images.IconArrow)
			};

			this.CellView.AddChild (this.AccessoryButton);

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
			SCConstraintSet constraintSet = new SCConstraintSet();

			constraintSet.Clone(this.CellView);

			// Read from right to left: the arrow sits PADDING_SIDE (16) from the null-target right
			// side, the view-all label ends MEDIUM_PADDING (10) before the arrow, and the title
			// runs from the icon's right to the view-all label's left with no margin.
			constraintSet.ConstrainWidth(HeaderLabel, -1);

			constraintSet.Connect(HeaderIcon, ConstraintSide.LEFT, null, ConstraintSide.LEFT);

			constraintSet.Connect(HeaderLabel, ConstraintSide.LEFT, HeaderIcon, ConstraintSide.RIGHT);
			constraintSet.Connect(HeaderLabel, ConstraintSide.RIGHT, ViewAllLabel, ConstraintSide.LEFT);

			constraintSet.Connect(ViewAllLabel, ConstraintSide.RIGHT, AccessoryButton, ConstraintSide.LEFT, MEDIUM_PADDING);

			constraintSet.Connect(AccessoryButton, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT, PADDING_SIDE);

			constraintSet.ApplyTo (CellView);
        }

        #endregion
        
    }
}
