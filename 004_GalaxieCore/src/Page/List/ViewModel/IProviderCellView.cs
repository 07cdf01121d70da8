/*
 * Cell view holder exposing a single provider label text element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IProviderCellView : ICellViewHolder
	{
		ITextElement ProviderLabel { get; }
	}
}
