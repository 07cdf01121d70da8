/*
 * Builds a two-line header row: a white first line at medium size over a larger blue second line,
 * each limited to one line with middle truncation. CreateCellComponents creates the two labels and
 * a vertical chain, adds all three to CellView, and ends with ApplyConstraints, which stacks the
 * labels in the chain. Label text is set from outside through the public properties.
 */
using Stingray.UI.Widget;
using Galaxie.Core.Page.List.ViewModel;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Galaxie.Core.Constant;
using UI = Galaxie.Core.Constant.UI;
using Stingray.UI.Device;

namespace Galaxie.Core.Page.View.Cells
{
    public class RecommendationHeaderCellView : CrossCellViewHolder, IRecommendationHeaderCellView
    {
		private ChainElement textChain;
        #region UI Labels

        public ITextElement RecommendationHeaderFirstLineLabel { get; private set; }
        public ITextElement RecommendationHeaderSecondLineLabel { get; private set; }
        
        #endregion

        protected override void CreateCellComponents()
        {
			// Side padding is 20 on tablets and 12 otherwise, and it is used as both the left and
			// the right padding of each label.
			int sidePadding = (DeviceUtils.IsTablet) ? 20 : 12;

			RecommendationHeaderFirstLineLabel = new TextElement()
			{
				WidthMode = SizeMode.MATCH_CONSTRAINT,
				HeightMode = SizeMode.WRAP_CONTENT,
				PaddingLeft = sidePadding,
				PaddingRight = sidePadding,
				Font = UI.Fonts.NORMAL.WithSize(UI.FontDimensions.MEDIUM_FONT_SIZE),
				TextColor = UI.Colors.White,
				Lines = 1,
				LineBreak = LineBreak.MIDDLE_TRUNCATE,
				TextAlignment = TextAlignment.LEFT
			};
			this.CellView.AddChild (RecommendationHeaderFirstLineLabel);

			RecommendationHeaderSecondLineLabel = new TextElement()
            {
				WidthMode = SizeMode.MATCH_CONSTRAINT,
				HeightMode = SizeMode.WRAP_CONTENT,
				PaddingLeft = sidePadding,
				PaddingRight = sidePadding,
				Font = UI.Fonts.NORMAL.WithSize(UI.FontDimensions.XLARGE_FONT_SIZE),
				TextColor = UI.Colors.StingrayBlue,
                Lines = 1,
                LineBreak = LineBreak.MIDDLE_TRUNCATE,
                TextAlignment = TextAlignment.LEFT
            };
			this.CellView.AddChild (RecommendationHeaderSecondLineLabel);

			textChain = new ChainElement ()
			{
				HeightMode = SizeMode.MATCH_CONSTRAINT,
				WidthMode = SizeMode.MATCH_CONSTRAINT,
				Gravity = Gravity.CENTER_VERTICAL,
				ChainSpread = ChainSpread.SPREAD,
				Orientation = Orientation.VERTICAL,
			};
			this.CellView.AddChild (textChain);

            ApplyConstraints();
        }

        private void ApplyConstraints()
        {
			SCConstraintSet constraintSet = new SCConstraintSet();

			constraintSet.Clone(this.CellView);

			// Places the first line above the second inside textChain. The chain's vertical
			// orientation and SPREAD mode come from CreateCellComponents, which adds all three
			// elements to CellView before this runs.
			constraintSet.CreateChain (this.textChain, new IUIElement[] 
				{ this.RecommendationHeaderFirstLineLabel, this.RecommendationHeaderSecondLineLabel },
				null);

			constraintSet.ApplyTo (CellView);
        }
        
    }
}
