/*
 * Header cell view holder exposing a single header text element.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IChannelFilterMixerHeaderCellView : ICellViewHolder
	{
		ITextElement HeaderText { get; }
	}
}
