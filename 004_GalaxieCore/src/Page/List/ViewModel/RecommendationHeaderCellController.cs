/*
 * Drives a header cell whose text is split over two labels. The length of the highlighted range,
 * taken from the model's highlight coordinates, decides how much of the text goes on the second
 * line, and the rest stays on the first. Both bound properties call the same handler, which reads
 * both values from the model, so a change to either one recomputes the whole split.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class RecommendationHeaderCellController : StingrayCellController
    {
        #region -----  Module - Properties -----

        public override ICellNativeView CellView    => ((ICellViewHolder)recommendationHeaderCellView).View;

        #endregion


        #region -----  Module - Field -----

        private readonly IRecommendationHeaderCellView recommendationHeaderCellView = new RecommendationHeaderCellView();

        #endregion
        
        #region -----  Module - Method -----
        #endregion

        
        #region -----  Local - Properties -----

        protected override ICellViewHolder CellViewHolder   => recommendationHeaderCellView;
        
        #endregion


        #region -----  Local - Method -----

        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {
            bindingView.Bind<RecommendationHeaderCellModel, string>(pm => pm.TextHighlightCoordinates,     action: UpdateHeaderLabel);
            bindingView.Bind<RecommendationHeaderCellModel, string>(pm => pm.Text,                         action: UpdateHeaderLabel);
        }

        protected override void OnCellCreated()
        {

        }

        private RecommendationHeaderCellModel RecommendationHeaderCellModel    => (RecommendationHeaderCellModel)CellModel;

        private void UpdateHeaderLabel(string old, string newheaderText)
        {
            // Worked example: Text "Because you like Jazz" (21 characters) with a range of Start
            // 17 and End 21 gives a length of 4, so the first line is "Because you like " and the
            // second line is "Jazz".
            var highlightedRange = ModelUtils.ExtractHighlightedRange(RecommendationHeaderCellModel.TextHighlightCoordinates);
            int highlightedRangeLength = highlightedRange.End - highlightedRange.Start;
            // The first line is cut by length, not by Start: it keeps the leading Text.Length
            // minus highlightedRangeLength characters.
            recommendationHeaderCellView.RecommendationHeaderFirstLineLabel.Text = RecommendationHeaderCellModel.Text.Substring(0, RecommendationHeaderCellModel.Text.Length - highlightedRangeLength);

            if (highlightedRangeLength > 0)
            {
                recommendationHeaderCellView.RecommendationHeaderSecondLineLabel.Visibility = Visibility.VISIBLE;
                // The second line is cut from Start for the highlighted length.
                recommendationHeaderCellView.RecommendationHeaderSecondLineLabel.Text       = RecommendationHeaderCellModel.Text.Substring(highlightedRange.Start, highlightedRangeLength);
            }
            else
            {
                // With an empty range the whole text stays on the first line and the second label
                // leaves the layout.
                recommendationHeaderCellView.RecommendationHeaderSecondLineLabel.Visibility = Visibility.GONE;
            }
        }

        #endregion
    }
}
