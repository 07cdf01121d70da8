/*
 * Cell view holder exposing a single filter label text element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ISearchChannelFilterCellView : ICellViewHolder
	{
		ITextElement FilterLabel { get; }
	}
}
