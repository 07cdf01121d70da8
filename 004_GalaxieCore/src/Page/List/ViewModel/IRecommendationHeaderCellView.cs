/*
 * Recommendation header cell view exposing two text elements, one for each header line.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IRecommendationHeaderCellView : ICellViewHolder
	{
		ITextElement RecommendationHeaderFirstLineLabel { get; }

		ITextElement RecommendationHeaderSecondLineLabel { get; }
	}
}
