/*
 * Cell view holder exposing one view-more label text element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IViewMoreCellView : ICellViewHolder
	{
		ITextElement ViewMoreLabel { get; }
	}
}
