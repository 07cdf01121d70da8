/*
 * Builds a search filter row: a white label on the left and a plus-icon accessory button on the
 * right, created in CreateCellComponents and then placed by ApplyConstraints. The label text is
 * set from outside through FilterLabel.
 */
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget.Style.Interface;
using Galaxie.Core.Constant;
using Stingray.UI.Property.Interface;
using UI = Galaxie.Core.Constant.UI;

namespace Galaxie.Core.Page.View.Cells
{
    public class SearchChannelFilterCellView : CrossCellViewHolder, ISearchChannelFilterCellView
    {
        #region UI Elements
        public ITextElement FilterLabel { get; private set; }
		private ImageElement accessoryButton;

        #endregion

        #region UI Initialization

        protected override void CreateCellComponents()
        {
            FilterLabel = new TextElement()
			{
				WidthMode = SizeMode.MATCH_PARENT,
				HeightMode = SizeMode.WRAP_CONTENT,
				VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
				Font = UI.Fonts.NORMAL.WithSize(UI.FontDimensions.LARGE_FONT_SIZE),
				TextColor = UI.Colors.White,
				TextAlignment = TextAlignment.LEFT
			};

			this.CellView.AddChild (this.FilterLabel);

            // The button image comes from CellViewUtils with the plus icon. It is added to
            // CellView before ApplyConstraints ties the label's right side to it.
            accessoryButton = CellViewUtils.CreateCustomAccessoryButton(Images.IconPlus);
            this.CellView.AddChild (this.accessoryButton);

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
			SCConstraintSet constraintSet = new SCConstraintSet();

			constraintSet.Clone(this.CellView);

			constraintSet.ConstrainWidth(FilterLabel, -1);

			// The label starts SEARCH_RESULT_MARGIN in from the null-target left side and ends at
			// the button's left.
			constraintSet.Connect(FilterLabel, ConstraintSide.LEFT, null, ConstraintSide.LEFT, UI.MarginDimensions.SEARCH_RESULT_MARGIN);
			constraintSet.Connect(FilterLabel, ConstraintSide.RIGHT, accessoryButton, ConstraintSide.LEFT);


			constraintSet.Connect(accessoryButton, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT);

			constraintSet.ApplyTo (CellView);
        }
        #endregion
    }
}
